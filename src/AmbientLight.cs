/*
 * Darkens a full-screen Image overlay according to the game clock each time TimeUpdate is called.
 * Between 18 and 19 o'clock it fades in a faint red-tinted darkness. From 19 o'clock until 6
 * o'clock it holds a fixed dark tint. Between 6 and 7 o'clock the tint fades out, and for the rest
 * of the day the overlay is fully clear.
 */
using UnityEngine;
using UnityEngine.UI;

public class AmbientLight : MonoBehaviour, TimeObserver {

    float night_color_alpha = 0.45f;

    public void TimeUpdate(int minutes_added, GameTime time, int day){
        // The Image is looked up on every call, so this script must sit on the same GameObject as
        // the overlay Image.
        Image img = this.gameObject.GetComponent<Image>();
        int total_minutes = time.get_total_minues();
        //fade in
        if (total_minutes >= GameTime.get_total_minutes_for_hour_and_minute(18) && total_minutes < GameTime.get_total_minutes_for_hour_and_minute(19)) {
            int start_minutes = GameTime.get_total_minutes_for_hour_and_minute(18);
            int end_minutes = GameTime.get_total_minutes_for_hour_and_minute(19);
            // The fraction runs from 0 to 1 across the hour, and the alpha follows it but stops at
            // 0.45. At a fraction of 0.2, the alpha is 0.2.
            float alpha = Mathf.Clamp((float)(total_minutes - start_minutes) / (end_minutes - start_minutes), 0, night_color_alpha);
            // Red reaches its cap of 0.05 after 5% of the hour. At a fraction of 0.2, the red is
            // 0.05.
            float red = Mathf.Clamp((float)(total_minutes - start_minutes) / (end_minutes - start_minutes), 0.0f, 0.05f);
            img.color = new Color(red, 0, 0, alpha);
		}
        else if(total_minutes >= GameTime.get_total_minutes_for_hour_and_minute(19) || total_minutes < GameTime.get_total_minutes_for_hour_and_minute(6)){
            img.color = new Color(0, 0, 0, night_color_alpha);
        }
        else if(total_minutes >= GameTime.get_total_minutes_for_hour_and_minute(6) && total_minutes < GameTime.get_total_minutes_for_hour_and_minute(7)){
            int start_minutes = GameTime.get_total_minutes_for_hour_and_minute(6);
            int end_minutes = GameTime.get_total_minutes_for_hour_and_minute(7);
            // Clamping the fraction to the range 0.55 to 1 holds the alpha at 0.45 until 55% of
            // the hour has passed. After that it falls to 0, so a fraction of 0.8 gives an alpha
            // of 0.2.
            float alpha = 1 - Mathf.Clamp((float)(total_minutes - start_minutes) / (end_minutes - start_minutes), 1-night_color_alpha, 1);
            img.color = new Color(0, 0, 0, alpha);
        }
        else{
            img.color = Color.clear;
        }
    }
}
