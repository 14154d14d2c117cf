using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;

public class ServerURL : MonoBehaviour
{
    public static ServerURL instance;
    private string _url;
    private string[] All_IPs = { "203.0.113.10", "203.0.113.11" };
    private List<Ping> pingArr = new List<Ping>();
    private float waitPingTime = 0;
    public string Url
    {
        set
        {
            _url = value;
            foreach (Ping p in pingArr)
            {
                p.DestroyPing();
            }
            pingArr.Clear();
            
            MyDebug.Log("Server Url : " + _url);
        }
        get { return _url; }
    }

    void Awake()
    {
        instance = this;
        MyDebug.Assert(All_IPs.Length > 0, "Assert error!");
        try
        {
            if (GameConfig.Url != null)
                Url = GameConfig.Url;
            else
            {
                // If the file is missing or can't be read, the exception sends control to the ping
                // path below.
                string readStr = File.ReadAllText(SNSCardApp.getTestVerFileName());
                Url = readStr;
            }
        }
        catch
        {
            foreach (string ip in All_IPs)
            {
                pingArr.Add(new Ping(ip));
            }
        }
    }

    void Update()
    {
        // The timer runs from Awake, so the 5-second fallback counts from component creation.
        waitPingTime += Time.deltaTime;
        if (!string.IsNullOrEmpty(Url))
            return;
        foreach (Ping ping in pingArr)
        {
            if (ping.isDone)
            {
                Url = "http://" + ping.ip + '/';
                return;
            }
        }
        if (waitPingTime > 5)
        {
            MyDebug.Log("Ping Error: can not arrive all net address!");
            Url = "http://" + All_IPs[0] + '/';
            return;
        }
    }

    public bool IsUsingIntranetIP()
    {
        return (Url != null && Url.StartsWith("http://192.168."));
    }
}
