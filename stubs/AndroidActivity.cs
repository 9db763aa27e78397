// Stand-in for the Android host activity that src/ reaches through UnityPlayer.currentActivity, and
// so for the ad service behind it: it shows no ad and reports nothing back by itself. Each call
// is printed, such as "activity: ShowChaPing(1000)", and kept in `calls`.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        public readonly List<string> calls = new List<string>();

        public void Call(string methodName, params object[] args)
        {
            string call = methodName + "(" + string.Join(", ", args) + ")";
            Console.WriteLine("activity: " + call);
            calls.Add(call);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        static readonly AndroidJavaObject currentActivity = new AndroidJavaObject();

        public AndroidJavaClass(string className) { }

        public T GetStatic<T>(string fieldName) => (T)(object)currentActivity;
    }
}
