/*
 * Sets up the final scene: places the sample objects, parents the cone under S11_Final and tweens
 * it in from off screen. iTween oncomplete callbacks then chain the steps: the cone's arrival
 * brings in the text, the text leaves after a pause, and eat adds Eating to bg.
 */
using UnityEngine;
using UnityEngine.UI;

public class S11_Final : MonoBehaviour {
    // Use this for initialization
    void Start () {
        GameObject.Find("sample5").transform.localPosition = new Vector3(-0.01f,2.94f,1);
        GameObject.Find("sample7").transform.localPosition = new Vector3(-0.01f,2.53f,1);
        GameObject.Find("sample8").transform.localPosition = new Vector3(-0.01f,2.53f,1);
        GameObject.Find("sample1").transform.localPosition = new Vector3(-0.01f,1.66f,0);
        GameObject.Find("sample2").transform.localPosition = new Vector3(0,- 0.07f,0);
        GameObject.Find("sample3").transform.localPosition = new Vector3(- 0.13f,- 0.2f,0);
        GameObject.Find("sample4").transform.localPosition = new Vector3(- 0.05f,0.43f,0);
        GameObject.Find("cone").transform.parent = GameObject.Find("S11_Final").transform;
        GameObject.Find("cone").transform.localPosition = new Vector3(- 0.65f,- 2.13f,- 1);
        GameObject.Find("cone").transform.parent = GameObject.Find("S11_Final").transform;
        // Starting at x -7 puts the cone left of its target; the MoveTo below brings it to (-0.65,
        // -2.13), the same spot set just above.
        GameObject.Find("cone").transform.localPosition = new Vector3(- 7,- 3.2f,0);
        iTween.MoveTo(GameObject.Find("cone"), iTween.Hash("x",- 0.65f,"y",- 2.13f,"islocal",true,"time",0.7f,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","text_in","oncompletetarget",this.gameObject));
        TsAdsManager.ShowChartboost();
    }

    void text_in() {
        iTween.MoveTo(GameObject.Find("text"), iTween.Hash("x",0,"y",0,"islocal",true,"time",0.7f,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","text_out","oncompletetarget",this.gameObject));
    }

    void text_out() {
        // The one-second delay holds the text on screen before it slides out to x -10, and its
        // completion triggers eat.
        iTween.MoveTo(GameObject.Find("text"), iTween.Hash("x",- 10,"y",0,"islocal",true,"delay",1,"time",0.7f,"easetype",iTween.EaseType.easeInOutBack,"oncomplete","eat","oncompletetarget",this.gameObject));
    }

    void eat() {
        GameObject.Find("bg").AddComponent<Eating>();
    }

    void home() {
        Application.LoadLevel(0);
    }

    void replay() {
        Application.LoadLevel(1);
    }

    void rate() {
        TsAdsManager.RateUs();
    }

    void up() {
        Object.Destroy(GameObject.Find("cone"));
    }

    public void AddMask(float x,float y) {
        // Clones the scene object named DepthMask at world (x, y, 0) with no rotation; each call
        // adds another copy.
        Instantiate(GameObject.Find("DepthMask"),new Vector3(x,y,0),Quaternion.identity);
    }

    // Update is called once per frame
    void Update () {
	
	}
}
