/*
 * Keeps one persistent object that forwards ad, video, feedback and exit requests to same-named
 * methods on the current Android activity through the Unity Java bridge. Awake keeps the first
 * instance across scene loads and destroys any later copy. Every forwarding call is skipped when
 * pingce is true, and in that case exit quits the application directly instead.
 */
using System;
using UnityEngine;

public class myAdController : MonoBehaviour
{
    public static myAdController _AdController;
    public bool pingce;

    void Awake()
    {
        // A copy that arrives with a newly loaded scene is destroyed at once, so _AdController
        // keeps pointing at the first surviving instance.
        if (_AdController)
        {
            DestroyImmediate(gameObject);
        }
        else
        {
            DontDestroyOnLoad(gameObject);
            _AdController = this;
        }

    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        //处理返回键            
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // On Android the back button reports as Escape, so back presses go through exit and
            // the Java side decides what happens, unless pingce is set.
            exit();
        }

    }
        

    public void ShowAD()
    {
        print("ShowAD");        
        if (!pingce)
        {
           
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                // currentActivity is the running Unity player activity, and Call invokes a method
                // of the given name on it, so the Java side must define a matching method.
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call("ShowAD");
                }
            }
        }
    }

    public void ShowChangeSceneAD()
    {        
        print("ShowChangeSceneAD");
        if (!pingce)
        {            
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call("ShowChangeSceneAD");
                }
            }
        }
    }
   

    public void ShowVideo()
    {
        print("ShowVideo");        
        if (!pingce)
        {            
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call("ShowVideo");
                }
            }
        }
    }

    
    public void feedback()
    {
        print("feedback");        
        if (!pingce)
        {
           
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call("feedback");
                }
            }
        }
    }

    public void exit()
    {
        print("exit");        
        if (pingce)
        {
            Application.Quit();
        }
        else
        {
            
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call("exit");
                }
            }
        }
    }
    

    //打印日志
    public void print(String text)
    {
        // Wraps the text in a rich-text color tag so these bridge messages stand out in the Unity
        // console.
        Debug.Log(String.Format("<color=yellow>{0}</color>", text));
    }
}
