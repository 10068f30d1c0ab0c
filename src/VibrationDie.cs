using UnityEngine;

public class VibrationDie : MonoBehaviour
{

    //Запускает вибрацию
    public static void VibrationOn(int ms)
    {
#if UNITY_ANDROID && !UNITY_EDITOR
        if (PlayerPrefs.GetInt("vibration") == 0)
        {
            using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject activityObject = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    using (AndroidJavaObject vibrator = activityObject.Call<AndroidJavaObject>("getSystemService", "vibrator"))
                    {

                        vibrator.Call("vibrate", (long)ms);
                    }
                }
            }
        }

#endif
    }
}
