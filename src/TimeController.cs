/*
 * Counts down a minutes:seconds clock from the inspector values, once a second, and shows it as
 * mm:ss. When it reaches 0:00 it sets GamePlayValues.isLevelFailed.
 */
using UnityEngine;
using UnityEngine.UI;
	
public class TimeController : MonoBehaviour {

	public int minutes;
	public int seconds;
	public Text timeText;
	public bool Selected;
	public bool AlreadyCalled;
	int i;
	// Use this for initialization
	void Start () {
		
		// Each part below 10 gets a leading zero. For example, 5 min 7 s shows "05:07", and 12 min
		// 7 s falls to the last branch and shows "12:07".
		if(seconds < 10 && minutes <10)
		{
			timeText.text = "0" + minutes.ToString() + ":0" + seconds.ToString();
		}
		else if(seconds >= 10 && minutes < 10)
		{
			timeText.text = "0" + minutes.ToString() + ":" + seconds.ToString();
		}
		else if(seconds >= 10 && minutes >= 10)
		{
			timeText.text = minutes.ToString() + ":" + seconds.ToString();
		}
		else
		{
			timeText.text = minutes.ToString() + ":0" + seconds.ToString();
		}
		
		// Timer first runs one second after Start, then every second.
		InvokeRepeating("Timer", 1, 1);
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	void Timer () 
	{	
		// At 0:00 the flag is set again on every later tick, and the text stays as it was.
		if(seconds == 0 && minutes == 0)
		{
			GamePlayValues.isLevelFailed = true;
		}
		else
		{
			
			// Borrows a minute, so 2:00 becomes 1:59.
			if(seconds.Equals(0))
			{
				seconds = 59;
				minutes -= 1;
			}
			else
			{
				seconds -= 1;
			}
			if(seconds < 10 && minutes <10)
			{
				timeText.text = "0" + minutes.ToString() + ":0" + seconds.ToString();
			}
			else if(seconds >= 10 && minutes < 10)
			{
				timeText.text = "0" + minutes.ToString() + ":" + seconds.ToString();
			}
			else if(seconds >= 10 && minutes >= 10)
			{
				timeText.text = minutes.ToString() + ":" + seconds.ToString();
			}
			else
			{
				timeText.text = minutes.ToString() + ":0" + seconds.ToString();
			}
		}
	}
}
