/*
 * Opens the Android share sheet with the product name as subject and a translated message plus a
 * store link as text; shareApp runs the work as a coroutine.
 */
using UnityEngine;
using System.Collections;

public class ShareApp : MonoBehaviour {
    string subject;
    string body;
    // Use this for initialization
    void Start () {
        // Set in Start, so shareApp needs Start to have run first; the link is built from
        // Application.bundleIdentifier.
        this.subject = Application.productName;
        this.body = "https://play.google.com/store/apps/details?id="+Application.bundleIdentifier;
    }
    void Update(){
    }
    public void shareApp(){
        StartCoroutine(shareAndroid());
    }
    IEnumerator shareAndroid(){
        yield return new WaitForEndOfFrame ();

        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
        intentObject.Call<AndroidJavaObject>("setAction",intentClass.GetStatic<string>("ACTION_SEND"));
        intentObject.Call<AndroidJavaObject>("setType", "text/plain");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
        // Share_body is used as a format string with the translated game name as argument {0}, and
        // the link follows on a new line.
        string localBody = string.Format (TranslatorFactory.getTranslater().getTerm (TRANSLATABLE_TERMS.Share_body), TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Game_Name_Config));
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), localBody + "\n" + this.body);           
        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        // The chooser title is translated, and starting it from Unity's current activity lets the
        // user pick the receiving app.
        AndroidJavaObject jChooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Share_with));
                        
        currentActivity.Call("startActivity", jChooser);
    }
}
