/*
 * Shows a pop-up panel with localized title and description text and fades it in and out over
 * about one second. ShowMessage fills the text and starts the fade-in, HideMessage starts the
 * fade-out, and Update drives both fades each frame from the shared timer, which rises from 0 to 1
 * going in and falls back going out.
 */
using System;
using UnityEngine;

public class MessageHelper : MonoBehaviour 
{
	[Header("Для наполнения")]
	public GameObject message;
	public TextMesh title;
	public TextMesh descr;

	private bool showMessagePanel = false;
	private bool hideMessagePanel = false;
	private float timer;

	public static MessageType MessageNow = MessageType.NoBuildingGetRes;
	[Header("Локализация")]
	public FontMainMap fontMainMap;

	public enum MessageType
	{
		NoBuildingGetRes,
		NoNeedLevel
	}
	public void ShowMessage(MessageType _messageType, string addString = "")
	{
		showMessagePanel = true;
		hideMessagePanel = false;
		// Resetting timer to 0 makes Update reactivate the panel on its next frame and restart the
		// fade from transparent, even if a message is already showing.
		timer = 0;

		MessageNow = _messageType;

		switch (MessageNow)
		{
		case MessageType.NoBuildingGetRes:
			title.text = fontMainMap.forHelperTXT[0];
			descr.text = fontMainMap.forHelperTXT[1];
			break;
		case MessageType.NoNeedLevel:
			title.text = fontMainMap.forHelperTXT[0];
			descr.text = fontMainMap.forHelperTXT[2] + addString + fontMainMap.forHelperTXT[3];
			break;
		default:
			title.text = string.Empty;
			descr.text = string.Empty;
			break;
		}
	}
	public void HideMessage()
	{
		showMessagePanel = false;
		hideMessagePanel = true;
	}

	void Update () 
	{
		if(showMessagePanel)
		{
			Color messageColor =  new Color(1f,1f,1f,0);
			if(timer == 0)
			{
				message.SetActive(true);
			}
			if(timer < 1)
			{
				timer += Time.deltaTime;
				// Alpha follows a quarter sine wave: timer 0.5 gives sin(45°) ≈ 0.71, so the fade
				// starts fast and eases into full opacity at timer 1.
				messageColor.a = (float)Math.Sin((timer*90) * Mathf.Deg2Rad);
			}
			else
			{
				timer = 1;
				messageColor.a = 1;
				showMessagePanel = false;
			}

			message.GetComponent<SpriteRenderer>().color = messageColor;
			title.color = new Color(1f,0.89f, 0.58f,messageColor.a);
			descr.color = new Color(1f,0.89f, 0.58f,messageColor.a);
		}
		if(hideMessagePanel)
		{
			Color messageColor =  new Color(1f,1f,1f,0);
			
			if(timer >= 0)
			{
				// Counting down from the current timer means a hide during a partial fade-in
				// starts from the alpha already reached.
				timer -= Time.deltaTime;
				messageColor.a = (float)Math.Sin((timer*90) * Mathf.Deg2Rad);
			}
			else
			{
				timer = 0;
				hideMessagePanel = false;
				message.SetActive(false);
			}
			
			message.GetComponent<SpriteRenderer>().color = messageColor;
			title.color = new Color(1f,0.89f, 0.58f,messageColor.a);
			descr.color = new Color(1f,0.89f, 0.58f,messageColor.a);
		}
	}
}
