using UnityEngine;
using System.IO;
using System;

public class LocalJsonLoader
{
    /// <summary>
    /// 지정된 데이터 파일을로드합니다. 기본 경로이외의 다른 폴더에 있기 때문에 전용로드 기능을 사용합니다.
    /// </summary>
    /// <returns>로드 된 파일</returns>
    /// <param name="fileName">File Name</param>
    public static string LoadJsonFile(string fileName, bool Decrypt = true)
    {
        // The name is appended with no separator, so it must start with one, e.g. "/data.txt".
        string path = System.Environment.CurrentDirectory + fileName;

        // A missing file returns null, not an empty string.
        if (!File.Exists(path)) {
            Console.WriteLine("null");
            return null;
        }
        string dataStr = string.Empty;
        dataStr = File.ReadAllText(path);
        return dataStr;
    }
}
