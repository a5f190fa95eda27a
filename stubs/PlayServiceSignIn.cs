// Stand-in for the Play sign-in service, outside code that can't be had here and is not rebuilt:
// asked to connect, it signs in at once and answers PlayerConnectd on its own object.
using UnityEngine;

public class PlayServiceSignIn : MonoBehaviour {
	public void ConnectToPlaySertivce (){
		gameObject.SendMessage("PlayerConnectd");
	}
}
