/*
 * Runs an ice-tray filling loop driven by iTween oncomplete callbacks and two GameManager
 * counters. Start zeroes both counters and slides in the tray, then jug_in moves the jug in and
 * drag_jug counts the round and adds the drag components. Once pour_water is called, it snaps the
 * jug to a spot chosen by jugcount and tips it. pour grows the next cube, and re_rotate tips the
 * jug back and calls jug_in again. The seventh drag_jug call ends the loop and shows the next
 * button and an ad.
 */
using UnityEngine;

public class S1_Icemaking : MonoBehaviour {
	// Use this for initialization
	void Start () {
        GameManager.Instance.jugcount = 0;
        GameManager.Instance.scalecount = 0;
        iTween.MoveTo(GameObject.Find("tray"), iTween.Hash("x", -0.95f, "y", -3.02f, "time", 0.7f, "easetype", iTween.EaseType.easeInOutElastic, "oncomplete", "jug_in", "oncompletetarget", this.gameObject));
        
    }

    void jug_in() {
        iTween.MoveTo(GameObject.Find("jug"), iTween.Hash("x", 1.55f, "y",- 0.03f, "time", 0.7f, "easetype", iTween.EaseType.easeInOutBounce, "oncomplete", "drag_jug", "oncompletetarget", this.gameObject));
    }

    void drag_jug() {
        GameManager.Instance.jugcount++;
        // jugcount rises once per jug_in arrival, so rounds 1 to 6 allow a pour, and the seventh
        // arrival, after six cubes are filled, ends the game.
        if(GameManager.Instance.jugcount>6)
        {
            print("end");
            GameObject.Find("water").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("poursound").GetComponent<AudioSource>().Stop();
            // Random.Range with int arguments excludes the upper bound, so this plays voice1,
            // voice2 or voice3.
            GameObject.Find("voice" + Random.Range(1,4)).GetComponent<AudioSource>().Play();
            GameObject.Find("scene_stars").GetComponent<ParticleSystem>().Play();
            iTween.MoveTo(GameObject.Find("jug"), iTween.Hash("x",7.0f,"y", -0.5f, "time",0.7f, "easetype",iTween.EaseType.easeInOutBack,"oncomplete","shw_next","oncompletetarget",this.gameObject));
        }
        else
        {
            // Resumes any paused iTween on the jug and adds s1_drag and ScaleBtnEffect to it anew
            // each round.
            iTween.Resume(GameObject.Find("jug"));
            GameObject.Find("jug").AddComponent<s1_drag>();
            GameObject.Find("jug").AddComponent<ScaleBtnEffect>();
        }

    }
    //点击第几次  jug为第几个
	public void pour_water () {
            // Each round snaps the jug to its own spot; on round 3, for example, it sits at (1.92,
            // -0.63). Vector3 with two arguments leaves z at 0, and a jugcount outside 1 to 6
            // leaves the jug where it is.
            if (GameManager.Instance.jugcount == 1)
            {
                GameObject.Find("jug").transform.localPosition = new Vector3(1.27f, -0.5f);
            }
            if (GameManager.Instance.jugcount == 2)
            {
                GameObject.Find("jug").transform.localPosition = new Vector3(0.43f, -0.5f);
            }
            if (GameManager.Instance.jugcount == 3)
            {
                GameObject.Find("jug").transform.localPosition = new Vector3(1.92f, -0.63f);
            }
            if (GameManager.Instance.jugcount == 4)
            {
                GameObject.Find("jug").transform.localPosition = new Vector3(1.13f, -0.85f);
            }
            if (GameManager.Instance.jugcount == 5)
            {
                GameObject.Find("jug").transform.localPosition = new Vector3(2.4f, -1.06f);
            }
            if (GameManager.Instance.jugcount == 6)
            {
                GameObject.Find("jug").transform.localPosition = new Vector3(1.57f,- 1.23f);
            }
            iTween.RotateTo(GameObject.Find("jug"), iTween.Hash("z",54f,"delay",0.2f,"islocal",true,"time",0.7f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","pour","oncompletetarget",this.gameObject));
	}

    void pour() {
        // scalecount runs in step with jugcount, so round n scales the object named cube n; cube1
        // to cube6 must exist, or Find returns null.
        GameManager.Instance.scalecount++;
        
        GameObject.Find("water").GetComponent<ParticleSystem>().Play();
        GameObject.Find("poursound").GetComponent<AudioSource>().Play();
        iTween.ScaleTo(GameObject.Find("cube" + GameManager.Instance.scalecount), iTween.Hash("x", 1, "y", 1, "islocal", true, "delay", 0.5f, "time", 0.7f, "easetype", iTween.EaseType.linear ,"oncomplete","re_rotate","oncompletetarget",this.gameObject));
    }

    void re_rotate() {
        GameObject.Find("water").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("poursound").GetComponent<AudioSource>().Stop();
        GameObject.Find("voice" + Random.Range(1,4)).GetComponent<AudioSource>().Play();
        GameObject.Find("scene_stars").GetComponent<ParticleSystem>().Play();
        // Tipping back to 0 and then calling jug_in closes the loop for the next round.
        iTween.RotateTo(GameObject.Find("jug"),iTween.Hash("z",0,"islocal",true,"time",0.5f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","jug_in","oncompletetarget",this.gameObject));
    }

    void shw_next() {
        GameObject.Find("final_stars").GetComponent<ParticleSystem>().Play();
        GameObject.Find("final_stars").GetComponent<AudioSource>().Play();
        iTween.ScaleTo(GameObject.Find("next"), iTween.Hash("x",1,"islocal",true,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete",string.Empty,"oncompletetarget",this.gameObject));
        showad();
    }

    void next() {
        Application.LoadLevel(2);
    }

    public void showad() {
        TsAdsManager.ShowAdmobInterstitial();
    }
	// Update is called once per frame
	void Update () {	
	}
}
