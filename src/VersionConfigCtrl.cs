/*
 * Holds a file name paired with its Num value, both as strings.
 */
using UnityEngine;
using System.Security.Cryptography;

public class VersionConfigCtrl
{
    public string FileName;
    public string Num;
}
