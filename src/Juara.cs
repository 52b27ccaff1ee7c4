/*
 * Ranks four players by the order in which their objects are destroyed, and shows the ranks on the
 * menu once all four are gone.
 */
using UnityEngine;
using UnityEngine.UI;

public class Juara : MonoBehaviour {
	/// <summary>
	/// Static counter for the next rank to hand out; Start resets it to 4.
	/// </summary>
	public static int player = 4;
	public Text countDown;
	public Text text;
	public GameObject mainMenu;
	public GameObject player1;
	private int p1;
	public GameObject player2;
	private int p2;
	public GameObject player3;
	private int p3;
	public GameObject player4;
	private int p4;
	private float gameStart = 4;
	// Use this for initialization
	void Start () {
		player = 4;
		text.text = string.Empty;
	}
	
	// Update is called once per frame
	void Update () {
		if (player1 != null && player2 !=null && player3!=null && player4!=null) {
			mainMenu.SetActive (false);
		}

		// Each p starts at 0, so the first player destroyed gets 4 and the counter drops to 3; the
		// check 4 < 3 then fails, so each player is ranked only once, and the last one destroyed
		// gets 1.
		if (player1 == null && p1 < player) {
			p1=player;
			player--;
            print("p1:"+p1);
            print(player);
		}
		if (player2 == null && p2 < player) {
		    p2=player;
			player--;
            print("p2:"+p2);
            print(player);
		}

		if (player3 == null && p3 < player) {
			p3=player;
			player--;
            print("p3:"+p3);
            print(player);
		}

		if (player4 == null && p4 < player) {
			p4=player;
			player--;
            print("p4:"+p4);
            print(player);
		}
		if (player1==null && player2==null && player3==null && player4 == null) {
			text.text="Player1: " +p1+" Player2: "+p2+" Player3: "+p3+" Player4: "+p4;
			mainMenu.SetActive (true);
		}
	}
}
