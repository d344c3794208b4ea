/*
 * Forwards ad requests from Unity to the current Android activity: Start caches that activity
 * through UnityPlayer, and each public method calls a Java method of the given name on it with no
 * arguments.
 */
using UnityEngine;

public class AdvertisingSample :MonoBehaviour
{
    AndroidJavaClass mJc;//java类
    AndroidJavaObject mJo;//java对象
    void Awake() {
        // Awake runs before Start, so the instance is registered before Init_GG caches the
        // activity.
        Scripts.advertising = this;
    }
    void OnEnable()
    {
    }
    void Start()
    {
        Init_GG();
    }

    public void Init_GG()
    {
        
        mJc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        // Every ad method dereferences mJo, so calling one before Init_GG has run throws
        // NullReferenceException.
        mJo = mJc.GetStatic<AndroidJavaObject>("currentActivity");
    }


    public void DydExit_GG()//调用onekeyad退屏
    {
        mJo.Call("Dyd_Exit_Unity");//调用指定方法名称的方法
    }

    public void Banner_GG()//调用优量汇Banner
    {

        mJo.Call("GG_Banner_Unity");//调用指定方法名称的方法

    }

    public void CloseBanner_GG()//关闭优量汇Banner
    {

        mJo.Call("GG_CloseBanner_Unity");//调用指定方法名称的方法

    }

    public void CP_GG()//调用优量汇插屏
    {

        mJo.Call("GG_CP_Unity");//调用指定方法名称的方法

    }


    public void Pop_GG()//调用优量汇弹屏
    {

        mJo.Call("GG_Pop_Unity");//调用指定方法名称的方法

    }
    public void ClosePop_GG()//关闭优量汇弹屏
    {

        mJo.Call("GG_ClosePop_Unity");//调用指定方法名称的方法

    }

    public void NativeExpress_GG()//调用优量汇信息流
    {

        mJo.Call("GG_NativeExpress_Unity");//调用指定方法名称的方法

    }









}
