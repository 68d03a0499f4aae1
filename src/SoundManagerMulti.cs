using UnityEngine;

public class SoundManagerMulti : MonoBehaviour
{
     public AudioClip BtnClick,ScrollSound,PlayerMatchSound,ReadyGo,YouWin,YouLoose,WinPartical,Ching,One1,Two2,Three3,Four4,Five5,Six6,Seven7,Eight8,Nine9,Ten10;
    public static SoundManagerMulti instance;
    // Start is called before the first frame update
    void Start()
    {
        // Keeps the first instance across scene loads and destroys any later copy. The surviving
        // copy still calls DontDestroyOnLoad.
        if(instance==null)
        {
            instance=this;
        }
        else if(instance!=this)
        {
            Destroy(gameObject);
        }
        DontDestroyOnLoad(gameObject);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
