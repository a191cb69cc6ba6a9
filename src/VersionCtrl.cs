/*
 * Pairs a file name with an md5 string and an integer number.
 */
using UnityEngine;
using System.Security.Cryptography;

public class VersionCtrl{
    public string fileName;
    public string md5;
    public int number;
}
