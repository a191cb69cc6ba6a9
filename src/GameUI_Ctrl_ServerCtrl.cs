/*
 * Fills a server row's id, name and state labels from server and colours all three by status. Init
 * must run after server is assigned.
 */
using UnityEngine;

public class GameUI_Ctrl_ServerCtrl : MonoBehaviour {

    public ServerList server;

    public UILabel serverID;
    public UILabel serverName;
    public UILabel serverState;

    public void Init()
    {
        // The id label is the numeric id followed by a fixed suffix character.
        serverID.text = server.serverId + "区";
        serverName.text = server.name;
        // The status is cast to ServerStateType. New is green, Normal is yellow, Full is red, and
        // Wait and Stop are gray. A status matching no case leaves the colours and state text from
        // the row's previous use.
        switch ((ServerStateType)server.status)
        {
            case ServerStateType.New:
                serverID.color = Color.green;
                serverName.color = Color.green;
                serverState.color = Color.green;
                serverState.text = "推荐";
                break;
            case ServerStateType.Normal:
                serverID.color = Color.yellow;
                serverName.color = Color.yellow;
                serverState.color = Color.yellow;
                serverState.text = "流畅";
                break;
            case ServerStateType.Full:
                serverID.color = Color.red;
                serverName.color = Color.red;
                serverState.color = Color.red;
                serverState.text = "火爆";
                break;
            case ServerStateType.Wait:
                serverID.color = Color.gray;
                serverName.color = Color.gray;
                serverState.color = Color.gray;
                serverState.text = "维护";
                break;
            case ServerStateType.Stop:
                serverID.color = Color.gray;
                serverName.color = Color.gray;
                serverState.color = Color.gray;
                serverState.text = "关闭";
                break;
        }

    }


}
