/*
 * Polls a notification endpoint every 30 seconds and, when the JSON reply reports success, puts
 * its message into the player info panel's upBoardInfo label.
 */
using UnityEngine;
using LitJson;

public class GameUpBoard:MonoBehaviour
{
    private float allTime = 30f;
    private float nowTime = 0f;
    private bool check = false;
    private WWW www;
    public static string boardInfo;

    void Start()
    {

    }

    void Update()
    {
        // The first request is sent only after 30 seconds have passed.
        nowTime += Time.deltaTime;
        if (nowTime >= allTime)
        {
            SendGetUpBoard();
            nowTime = 0;
        }
        if (check)
        {
            if (www.isDone && www.error == null)
            {
                check = false;
                JsonData jsondata = JsonMapper.ToObject(www.text);
                string msg = WWW.UnEscapeURL((string)jsondata["msg"]);
                // msg arrives URL-escaped; error is written back to JSON text and parsed as an int
                // to compare with GameErrorType.success.
                int code = int.Parse(JsonMapper.ToJson(jsondata["error"]));
                GameErrorType error = (GameErrorType)code;
                if (error == GameErrorType.success)
                {
                    GameUI_Ctrl_PlayerInfo.Ins.upBoardInfo.text = msg;

                }
            }
            else if (www.error != null)
            {
                check = false;
            }
        }
    }


    void SendGetUpBoard()
    {
        check = true;
        string url = NetBase.LogicUrl + "/heart/notify";
        // Any earlier request still held is disposed before it is replaced.
        if (www != null)
        {
            www.Dispose();
        }
        // Sends the NetBase.headers with a null body.
        www = new WWW(url, null, NetBase.headers);
    }

}
