/*
 * One day cell of the seven-day sign-in panel. SetState writes the reward amount, shows the signed
 * marker for state 1, hides it for 0, and leaves it unchanged for any other value.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIPanelSignLocalItemCrazy2 : MonoBehaviour {

    public Text textCoin;
    public GameObject objSigned;
    
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void SetState(int state,int coinCount)
    {
        textCoin.text = coinCount.ToString();
        switch (state)
        {
            case 0:
                objSigned.SetActive(false);
                break;
            case 1:
                objSigned.SetActive(true);
                break;
            default:
                break;
        }
        
    }
}
