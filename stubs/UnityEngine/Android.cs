// Stand-in for the Android activity that hosts the game and shows its ads: each call that reaches it is printed.
using System;

namespace UnityEngine;

public class AndroidJavaObject : IDisposable
{
    internal string name;

    public void Call(string methodName)
    {
        Console.WriteLine(name + "." + methodName + "()");
    }

    public void Dispose()
    {
    }
}

public class AndroidJavaClass : AndroidJavaObject
{
    public AndroidJavaClass(string className)
    {
        name = className;
    }

    public T GetStatic<T>(string fieldName) where T : AndroidJavaObject, new()
    {
        return new T { name = fieldName };
    }
}
