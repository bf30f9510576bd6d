using UnityEngine;

/// <summary>
/// The end-of-level dialogs, on the main camera. Time.timeScale is left to the callers.
/// </summary>
public class GameDialogs : MonoBehaviour {

	public GameObject successDialog;
	public GameObject failedDialog;
	public GameObject timesUpDialog;

	public void Dia_Success ()
	{
		successDialog.SetActive (true);
	}

	public void Dia_Failed ()
	{
		failedDialog.SetActive (true);
	}

	public void Dia_TimesUp ()
	{
		timesUpDialog.SetActive (true);
	}
}
