/*
 * Plain data for one mission row, built by the skill detail panel and read by its item.
 */
using UnityEngine;

public class MissionCtrl
{
    public string missionId;
    public string missionFullId;
    public string missionName;
    public bool isOpen;
    public int index;
}
