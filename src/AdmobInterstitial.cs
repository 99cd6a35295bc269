using UnityEngine; 

public class AdmobInterstitial : MonoBehaviour 

{
	static AdmobInterstitial s_Controller;
	//initialize the AdmobAd           
	static AndroidJavaObject jo;
	static int iTime;
	public bool bol_=true;
	
	// Update is called once per frame
	void Update()
	{     
		// bol_ makes this show at most once. Until then, jo is polled every frame.
		if(jo.Call<bool>("isInterstitialLoaded") && bol_== true)//检查插屏是否加载完毕  Check if the interstitial is loaded
		{     
			bol_=false;
			jo.Call("displayInterstitial");//显示插屏广告  Displays the interstitial
		} 
	} 
	// Representatie string:
	//"Interstitial Unit ID here"
	public static string InterUnit_Id = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX"; 
	
	void Awake()//初始化和加载插屏广告 Initialize and load the ad
	{   
		s_Controller = this;

		// Created in Awake so jo exists before the first Update.
		jo = new AndroidJavaObject("com.example.googleplayplugin.playads"); 
		jo.Call("playintads", InterUnit_Id);
	}
}
