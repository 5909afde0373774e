/*
 * Implements a help that sends the question by SMS. AjudaTelefone opens a panel filled with the
 * last saved number and enables sending. EnviarSMS saves the number as edited, closes the panel
 * and, through Mensagem, hands an sms: link to the operating system.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class HelpTelefoneScript : MonoBehaviour
{
	public bool TelefoneOn = true;
	public QuizLogicScript scriptQuizLogic;
	public Button btTelefone;
	public GameObject MaskTelefone;
	public Text txtQuestion;
	public Button btEnviarMsg;
	public Text txtTelefone;
	public string telefoneNumber;
	
	public void Start ()
	{
		scriptQuizLogic = (QuizLogicScript)GameObject.Find ("MainGameObject").GetComponent(typeof(QuizLogicScript));
		
		MaskTelefone.SetActive (false);
		btEnviarMsg.interactable = false;
	}
	
	public void Mensagem ()
	{
			
			// The body is the current question text, a blank line, then a fixed footer line.
			string msgAmigo = (txtQuestion.text) + "\n\n" + ("Enviado do jogo Conheço Angola") ;
			string PhoneNumber = PlayerPrefs.GetString("TelefoneNumber");

			Debug.Log (PhoneNumber + " " +  (msgAmigo));

			// EscapeDataString percent-encodes the body so it fits inside the URI; for example, a
			// space becomes %20 and a newline %0A.
			string smsString = string.Format("sms:{0}?body={1}", PhoneNumber, System.Uri.EscapeDataString(msgAmigo));
			Application.OpenURL(smsString);
	}
	
	public void AjudaTelefone() 
	{
		if (TelefoneOn == true)
		{
			telefoneNumber = PlayerPrefs.GetString("TelefoneNumber");
			txtTelefone.text = telefoneNumber;
			MaskTelefone.SetActive(true);
			btEnviarMsg.interactable = true;
			btTelefone.interactable = false;
			
			Debug.Log ("Num Tel: " + telefoneNumber);
		}
	}
	
	public void EnviarSMS()
	{
		telefoneNumber = txtTelefone.text;
		PlayerPrefs.SetString("TelefoneNumber", telefoneNumber);		
		MaskTelefone.SetActive(false);
		btEnviarMsg.interactable = false;
		Mensagem ();
		
		// Clearing TelefoneOn, with btTelefone already disabled in AjudaTelefone, keeps this help
		// to a single use.
		TelefoneOn = false;
	}
}
