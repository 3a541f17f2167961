using UnityEngine;

namespace sollelin {
	/// <summary>
	/// One scene at a time, shown from Prefebs/Scenes in the message container.
	/// </summary>
	public class SceneManager : MonoBehaviour {
		
		BaseScene curScene;
		
		public void ChangeScene(string sceneName) {
			if (curScene != null)
				curScene.RemoveMe();
			curScene = GameManager.Instance.ObjMgr.ShowMessage("Scenes/" + sceneName).GetComponent<BaseScene>();
		}
	}
}
