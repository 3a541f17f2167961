/*
 * Singleton hub for the game. The first instance to wake stores itself, builds the plain C#
 * managers, logs in to the play service and switches to the main menu. Component-based managers
 * are looked up on every property access, on this object or its parents, and are not cached.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
	
	
	private StatManager _statMgr;
	private IAPManager _iapMgr;
	private AnalyticsManager _analyticsMgr;
	
	private LanguageManager _langMgr;
	
    private static GameManager instance = null;	//싱글톤
	
	public static GameManager Instance{
		get { return instance; }
	}
	
	
 
    void Awake()
    {
        CreateInstance();
    }
 
    void CreateInstance()
    {
        // A later GameManager does not replace the stored instance, yet it still runs Init below.
        if (instance == null)
        {
            instance = this;
        }
 
        Init();
    }
	
	void Init(){
		
		Debug.Log("initialize GameManager.Instance..");
		
		// IAPManager's billing-connect callback reads StatMgr through Instance, so StatMgr needs
		// to exist by the time that callback fires.
		_iapMgr = new IAPManager();
		_statMgr = new StatManager();
		_analyticsMgr = new AnalyticsManager();
		
		_langMgr = new LanguageManager();
		
		gpMgr.Login(1);
		
		
		Instance.SceneMgr.ChangeScene("MainMenu");
	}
	
	
	public ObjectManager ObjMgr{
		get { return gameObject.GetComponentInParent<ObjectManager>(); }
	}
	
	public AdManager AdMgr{
		get { return gameObject.GetComponentInParent<AdManager>(); }
	}
	
	public LeaderBoard leaderboard{
		get { return gameObject.GetComponentInParent<LeaderBoard>(); }
	}
	
	
	public TutorialManager TutorialMgr{
		get{ return gameObject.GetComponentInParent<TutorialManager>(); }
	}
	
	public IAPManager IAPMgr{
		get{ return _iapMgr; }
	}
	
	public StatManager StatMgr{
		get{ return _statMgr; }
	}
	
	public GPManager gpMgr{
		get{ return gameObject.GetComponentInParent<GPManager>(); }
	}
	
	public SoundManager SoundMgr {
		// Searches for the object tagged SoundManager on each access, so that object must exist in
		// the scene.
		get{ return GameObject.FindWithTag("SoundManager").GetComponent<SoundManager>(); }
	}
	
	public sollelin.SceneManager SceneMgr {
		get{ return gameObject.GetComponent<sollelin.SceneManager>(); }
	}
	
	public LanguageManager LangMgr{
		get{ return _langMgr; }
	}
	
	public AnalyticsManager AnalyticsMgr{
		get{ return _analyticsMgr; }
	}
	
	public string version{
		get{ return gameObject.GetComponent<apkVersion>().versionName; }
	}
	
	
	
	public void Share(){
		
		UM_ShareUtility.ShareMedia("?", "당신은 고양이에게 살해당할 수도 있을까요? 정답은 예스입니다. " + Config.RATE_URL_HTTP + " #냥치하자!" );
	}
	
	
}
