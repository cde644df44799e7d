/*
 * Owns one persistent audio object with two sources made in Awake: a looping music source that
 * starts on the title loop, and an effects source for one-shot clips. Both volumes start at 0 when
 * ManagerGame's config flag isCheckVolumn is true and at 1 otherwise. Callers reach it through
 * Instance; the ad calls zero the volumes and then restore them from that same flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ManagerSound : MonoBehaviour { 

	private static ManagerSound _Instance;
    public bool closeSoundAll;
	public AudioSource audioLoop;
	public AudioSource audioFX;

    public AudioClip loopTitle;
    public AudioClip loopLobby;
	
    public int countCoin = 0;
	public AudioClip[] Coin;	

    public AudioClip[] Click;
    public AudioClip[] Item;

    public int countClick = 0;
    public int countItem = 0;

    public bool playOnSceneNow;

    public Scene scene;

	public static ManagerSound Instance
	{
		get{ 
            if (_Instance == null)
            {
                // AddComponent runs Awake at once, which assigns _Instance before this line
                // finishes.
                _Instance = new GameObject ("ManagerSound").AddComponent<ManagerSound> ();
                DontDestroyOnLoad (_Instance);
            } else 
            {
                DontDestroyOnLoad (_Instance);
            }
			return _Instance;
		}
	}

	void Awake() {
		// Each newly awakened component replaces the static reference, so Instance returns the
		// latest one.
		_Instance = this;
		audioLoop = gameObject.AddComponent<AudioSource>();
		audioFX = gameObject.AddComponent<AudioSource>();

		audioLoop.loop = true;
		audioLoop.clip = loopTitle;

		if(ManagerGame.Instance.configData.isCheckVolumn == true)
		{
			audioLoop.volume = 0f;
			audioFX.volume = 0f;
		}
		else
		{
			audioLoop.volume = 1f;
			audioFX.volume = 1f;
		}

        playOnSceneNow = true;
		audioLoop.Play ();
    }

    public void Test()
    {
       
    }

    public void CheckScene()
    {
    }

    public void Update()
    {
        // Runs every frame, so while this flag is set, sound cannot be unmuted by other calls.
        if (closeSoundAll == true)
        {
            audioLoop.volume = 0f;
            audioFX.volume = 0f;
        }
    }

    public void playSFX(AudioClip sfx){
		if (audioFX != null) {
			audioFX.Stop ();
		}
		audioFX.PlayOneShot (sfx);
	}


	public void playSoundLoop(string type){
		if (audioLoop != null) {
			audioLoop.Stop ();
		}

        // "title" loads the title loop; any other type loads the lobby loop.
        if (type == "title")
        {
            audioLoop.clip = loopTitle;
        }
        else
        {
            audioLoop.clip = loopLobby;
        }
        audioLoop.Play ();
	}

    public void MuteSoundAllForAds()
    {
        audioLoop.volume = 0f;
		audioFX.volume = 0f;
    }

    public void UnMuteSoundAllForAds()
    {
			// Back to the player's saved choice: a muted player stays muted.
			audioLoop.volume = ManagerGame.Instance.configData.isCheckVolumn ? 0f : 1f;
			audioFX.volume = audioLoop.volume;
       
    }

	public void ClickSFX(){
		// The int overload of Random.Range excludes its upper bound, so only Click[0] or Click[1]
		// is ever played.
		countClick = Random.Range (0, 2);
		audioFX.PlayOneShot (Click[countClick]);
	}
	public void CoinsSFX(){
		// The counter wraps before each play, so with three clips successive calls play 0, 1, 2,
		// 0, and so on.
		if (countCoin == Coin.Length) {
			countCoin = 0;
		}
		audioFX.PlayOneShot (Coin[countCoin]);
        countCoin++;
	}
	public void ItemSFX(){
        // Wraps the same way as CoinsSFX, using its own counter.
        if (countItem == Item.Length)
        {
            countItem = 0;
        }
		audioFX.PlayOneShot (Item[countItem]);
        countItem++;
	}
}
