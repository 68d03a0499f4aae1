/*
 * Runs one networked arrow from launch to removal and turns target hits into points for both
 * players. When the arrow spawns, the shooter's copy becomes "Arrow1" and turns on its camera, and
 * the other client's copy becomes "Arrow2" and is moved to player2's pose. shootArrow gives it its
 * launch velocity. On a collision the arrow freezes and attaches to what it hit, then removes
 * itself a second later through DestroyThis. When the owner hits a numbered target zone, it sends
 * a matching RPC to every client. Each client then adds the points to its own-score or
 * opponent-score counter, depending on whether it owns this arrow.
 */
using ExitGames.Client.Photon;
using UnityEngine;
using Photon.Pun;
using UnityEngine.UI;
using Photon.Realtime;

public class Arrow : MonoBehaviour
{
    /// <summary>
    /// Read by shootArrow, rotated into the aim direction and applied as an instant velocity
    /// change, so its length is the launch speed whatever the rigidbody's mass.
    /// </summary>
    public Vector3 InitialVelo;//force applied to the arrow
    /// <summary>
    /// Cached in Start; the collision handler, every RPC and DestroyThis read IsMine from it, so
    /// Start must have run before any hit is processed.
    /// </summary>
    private PhotonView PV;
    public string Hit;

    // Start is called before the first frame update
    void Start()
    {
        PV = GetComponent<PhotonView>();
        // Only the shooter's own copy takes this branch; it raises ArrowFinish here, and
        // DestroyThis lowers it again for that same copy.
        if(PV.IsMine)
        {
            name = "Arrow1";
            FetchingImgName.instance.ArrowFinish = true;
            // The prefab's child order is relied on: child 2 holds the camera that follows the
            // shot, and child 0 holds the MoverRotator that collisions switch off.
            transform.GetChild(2).GetComponent<Camera>().enabled = true;
        }
        else
        {
            name = "Arrow2";
            // On the watching client, the opponent's arrow is snapped to player2's position and
            // rotation so that its flight starts from the opponent.
            transform.position = FetchingImgName.instance.player2.transform.position;
            transform.rotation = FetchingImgName.instance.player2.transform.rotation;
        }

    }



    // Update is called once per frame
    void Update()
    {
        
    }
    void OnCollisionEnter(Collision other) {
     
     // A ground hit only stops the arrow and schedules its removal; it is not parented to anything
     // and scores nothing.
     if (other.gameObject.tag == "Ground") {
            // A kinematic body no longer responds to gravity or forces, so the arrow stays where
            // it struck instead of bouncing or sliding.
            gameObject.GetComponent<Rigidbody>().isKinematic = true;
            gameObject.transform.GetChild(0).GetComponent<MoverRotator>().enabled = false;
            Invoke("DestroyThis", 1);
            }
     // Target zones are recognised by a substring of the hit object's name, and each block is
     // tested on its own. A collider whose name contains "Seven" therefore shows 7, plays Seven7
     // and calls SevenHit.
     if (other.gameObject.name.Contains("One"))
     {
            gameObject.GetComponent<Rigidbody>().isKinematic = true;
            gameObject.transform.GetChild(0).GetComponent<MoverRotator>().enabled = false;
            Invoke("DestroyThis", 1);
            // Parenting the arrow to the hit zone keeps it stuck there even if the target moves
            // during the one-second wait before removal.
            gameObject.transform.parent = other.gameObject.transform;
            // The hit number and sound are produced only on the shooter's client; the other client
            // learns of the hit only through the RPC below.
            if (PV.IsMine)
            {
                ScoreManager.instance.HitedNumberTxt.text = "1";
                SoundManagerMulti.instance.GetComponent<AudioSource>().PlayOneShot(SoundManagerMulti.instance.One1);
            }

            if (PV.IsMine)
            {
                // Sent only by the owner, to all clients including itself, so every client applies
                // the points through the same handler.
                PV.RPC("OneHit", RpcTarget.All);
            }
        }
     if (other.gameObject.name.Contains("Two"))
        {
            gameObject.GetComponent<Rigidbody>().isKinematic = true;
            gameObject.transform.GetChild(0).GetComponent<MoverRotator>().enabled = false;

            Invoke("DestroyThis", 1);
            gameObject.transform.parent = other.gameObject.transform;
            if (PV.IsMine)
            {
                ScoreManager.instance.HitedNumberTxt.text = "2";
                SoundManagerMulti.instance.GetComponent<AudioSource>().PlayOneShot(SoundManagerMulti.instance.Two2);
            }
            if (PV.IsMine)
            {
                PV.RPC("TwoHit", RpcTarget.All);
            }
        }

        if (other.gameObject.name.Contains("Three"))
        {
            gameObject.GetComponent<Rigidbody>().isKinematic = true;
           gameObject.transform.GetChild(0).GetComponent<MoverRotator>().enabled = false;
            Invoke("DestroyThis", 1);
            gameObject.transform.parent = other.gameObject.transform;
            if (PV.IsMine)
            {
                ScoreManager.instance.HitedNumberTxt.text = "3";
                SoundManagerMulti.instance.GetComponent<AudioSource>().PlayOneShot(SoundManagerMulti.instance.Three3);
            }
            if (PV.IsMine)
            {
                PV.RPC("ThreeHit", RpcTarget.All);
            }
        }
        if (other.gameObject.name.Contains("Four"))
        {
            gameObject.GetComponent<Rigidbody>().isKinematic = true;
            gameObject.transform.GetChild(0).GetComponent<MoverRotator>().enabled = false;
            Invoke("DestroyThis", 1);
            gameObject.transform.parent = other.gameObject.transform;
            if (PV.IsMine)
            {
                ScoreManager.instance.HitedNumberTxt.text = "4";
                SoundManagerMulti.instance.GetComponent<AudioSource>().PlayOneShot(SoundManagerMulti.instance.Four4);
            }
            if (PV.IsMine)
            {
                PV.RPC("FourHit", RpcTarget.All);
            }
        }
        if (other.gameObject.name.Contains("Five"))
        {
            gameObject.GetComponent<Rigidbody>().isKinematic = true;
            gameObject.transform.GetChild(0).GetComponent<MoverRotator>().enabled = false;
            Invoke("DestroyThis", 1);
            gameObject.transform.parent = other.gameObject.transform;
            if (PV.IsMine)
            {
                ScoreManager.instance.HitedNumberTxt.text = "5";
                SoundManagerMulti.instance.GetComponent<AudioSource>().PlayOneShot(SoundManagerMulti.instance.Five5);
            }
            if (PV.IsMine)
            {
                PV.RPC("FiveHit", RpcTarget.All);
            }
        }
        if (other.gameObject.name.Contains("Six"))
        {
            gameObject.GetComponent<Rigidbody>().isKinematic = true;
            gameObject.transform.GetChild(0).GetComponent<MoverRotator>().enabled = false;
            Invoke("DestroyThis", 1);
            gameObject.transform.parent = other.gameObject.transform;
            if (PV.IsMine)
            {
                ScoreManager.instance.HitedNumberTxt.text = "6";
                SoundManagerMulti.instance.GetComponent<AudioSource>().PlayOneShot(SoundManagerMulti.instance.Six6);
            }
            if (PV.IsMine)
            {
                PV.RPC("SixHit", RpcTarget.All);
            }
        }
        if (other.gameObject.name.Contains("Seven"))
        {
            gameObject.GetComponent<Rigidbody>().isKinematic = true;
            gameObject.transform.GetChild(0).GetComponent<MoverRotator>().enabled = false;
            Invoke("DestroyThis", 1);
            gameObject.transform.parent = other.gameObject.transform;
            if (PV.IsMine)
            {
                ScoreManager.instance.HitedNumberTxt.text = "7";
                SoundManagerMulti.instance.GetComponent<AudioSource>().PlayOneShot(SoundManagerMulti.instance.Seven7);
            }
            if (PV.IsMine)
            {
                PV.RPC("SevenHit", RpcTarget.All);
            }
        }
        if (other.gameObject.name.Contains("Eight"))
        {
            gameObject.GetComponent<Rigidbody>().isKinematic = true;
            gameObject.transform.GetChild(0).GetComponent<MoverRotator>().enabled = false;
            Invoke("DestroyThis", 1);
            gameObject.transform.parent = other.gameObject.transform;
            if (PV.IsMine)
            {
                ScoreManager.instance.HitedNumberTxt.text = "8";
                SoundManagerMulti.instance.GetComponent<AudioSource>().PlayOneShot(SoundManagerMulti.instance.Eight8);
            }
            if (PV.IsMine)
            {
                PV.RPC("EightHit", RpcTarget.All);
            }
        }
        if (other.gameObject.name.Contains("Nine"))
        {
            gameObject.GetComponent<Rigidbody>().isKinematic = true;
            gameObject.transform.GetChild(0).GetComponent<MoverRotator>().enabled = false;
            Invoke("DestroyThis", 1);
            gameObject.transform.parent = other.gameObject.transform;
            if (PV.IsMine)
            {
                ScoreManager.instance.HitedNumberTxt.text = "9";
                SoundManagerMulti.instance.GetComponent<AudioSource>().PlayOneShot(SoundManagerMulti.instance.Nine9);
            }
            if (PV.IsMine)
            {
                PV.RPC("NineHit", RpcTarget.All);
            }
        }
        if (other.gameObject.name.Contains("Ten"))
        {
            gameObject.GetComponent<Rigidbody>().isKinematic = true;
            gameObject.transform.GetChild(0).GetComponent<MoverRotator>().enabled = false;
            Invoke("DestroyThis", 1);
            gameObject.transform.parent = other.gameObject.transform;
            if (PV.IsMine)
            {
                ScoreManager.instance.HitedNumberTxt.text = "10";
                SoundManagerMulti.instance.GetComponent<AudioSource>().PlayOneShot(SoundManagerMulti.instance.Ten10);
            }
            if (PV.IsMine)
            {
                PV.RPC("TenHit", RpcTarget.All);
            }
        }

    }
    /// <summary>
    /// Every client runs this for the same arrow, and IsMine decides which counter grows: score1
    /// always holds this client's own points, and score2 holds the opponent's. If the shooter hits
    /// "Three", ThreeHit adds 3 to score1 on the shooter's screen and 3 to score2 on the opponent's
    /// screen. The nine handlers below follow the same pattern, each adding its own number.
    /// </summary>
    [PunRPC]
    public void OneHit()
    {
        if (PV.IsMine)
        {
            ScoreManager.instance.score1++;
            ScoreManager.instance.ScoreValue1.text = ScoreManager.instance.score1.ToString();
        }
        else
        {
            ScoreManager.instance.score2++;
            ScoreManager.instance.ScoreValue2.text = ScoreManager.instance.score2.ToString();
        }
    }
    [PunRPC]
    public void TwoHit()
    {
        if (PV.IsMine)
        {
            ScoreManager.instance.score1 += 2;
            ScoreManager.instance.ScoreValue1.text = ScoreManager.instance.score1.ToString();
        }
        else
        {
            ScoreManager.instance.score2 += 2;
            ScoreManager.instance.ScoreValue2.text = ScoreManager.instance.score2.ToString();
        }
    }
    [PunRPC]
    public void ThreeHit()
    {
        if (PV.IsMine)
        {
            ScoreManager.instance.score1 += 3;
            ScoreManager.instance.ScoreValue1.text = ScoreManager.instance.score1.ToString();
        }
        else
        {
            ScoreManager.instance.score2 += 3;
            ScoreManager.instance.ScoreValue2.text = ScoreManager.instance.score2.ToString();
        }
    }
    [PunRPC]
    public void FourHit()
    {
        if (PV.IsMine)
        {
            ScoreManager.instance.score1 += 4;
            ScoreManager.instance.ScoreValue1.text = ScoreManager.instance.score1.ToString();
        }
        else
        {
            ScoreManager.instance.score2 += 4;
            ScoreManager.instance.ScoreValue2.text = ScoreManager.instance.score2.ToString();
        }
    }
    [PunRPC]
    public void FiveHit()
    {
        if (PV.IsMine)
        {
            ScoreManager.instance.score1 += 5;
            ScoreManager.instance.ScoreValue1.text = ScoreManager.instance.score1.ToString();
        }
        else
        {
            ScoreManager.instance.score2 += 5;
            ScoreManager.instance.ScoreValue2.text = ScoreManager.instance.score2.ToString();
        }
    }
    [PunRPC]
    public void SixHit()
    {
        if (PV.IsMine)
        {
            ScoreManager.instance.score1 += 6;
            ScoreManager.instance.ScoreValue1.text = ScoreManager.instance.score1.ToString();
        }
        else
        {
            ScoreManager.instance.score2 += 6;
            ScoreManager.instance.ScoreValue2.text = ScoreManager.instance.score2.ToString();
        }
    }
    [PunRPC]
    public void SevenHit()
    {
        if (PV.IsMine)
        {
            ScoreManager.instance.score1 += 7;
            ScoreManager.instance.ScoreValue1.text = ScoreManager.instance.score1.ToString();
        }
        else
        {
            ScoreManager.instance.score2 += 7;
            ScoreManager.instance.ScoreValue2.text = ScoreManager.instance.score2.ToString();
        }
    }
    [PunRPC]
    public void EightHit()
    {
        if (PV.IsMine)
        {
            ScoreManager.instance.score1 += 8;
            ScoreManager.instance.ScoreValue1.text = ScoreManager.instance.score1.ToString();
        }
        else
        {
            ScoreManager.instance.score2 += 8;
            ScoreManager.instance.ScoreValue2.text = ScoreManager.instance.score2.ToString();
        }
    }
    [PunRPC]
    public void NineHit()
    {
        if (PV.IsMine)
        {
            ScoreManager.instance.score1 += 9;
            ScoreManager.instance.ScoreValue1.text = ScoreManager.instance.score1.ToString();
        }
        else
        {
            ScoreManager.instance.score2 += 9;
            ScoreManager.instance.ScoreValue2.text = ScoreManager.instance.score2.ToString();
        }
    }
    [PunRPC]
    public void TenHit()
    {
        if (PV.IsMine)
        {
            ScoreManager.instance.score1 += 10;
            ScoreManager.instance.ScoreValue1.text = ScoreManager.instance.score1.ToString();
        }
        else
        {
            ScoreManager.instance.score2 += 10;
            ScoreManager.instance.ScoreValue2.text = ScoreManager.instance.score2.ToString();
        }
    }


    /// <summary>
    /// Called by Invoke one second after a collision, separately on each client that saw the
    /// collision.
    /// </summary>
    public void DestroyThis()
    {
        // Clears the hit number on every client, including the one that never wrote it.
        ScoreManager.instance.HitedNumberTxt.text = "";
        if (PV.IsMine)
        {
            // Lowers the flag that Start raised for the shooter's copy, marking that this arrow's
            // flight is over.
            FetchingImgName.instance.ArrowFinish = false;
        }
        
        // This is a local Destroy, so each client removes only its own copy of the arrow.
        Destroy(this.gameObject);

    }

    public void shootArrow(Vector3 eulerangles)
    {//this function applys force to the rigidbody in the direction the player wants to shoot the arrow
        // The incoming angles are remapped before rotating InitialVelo: yaw loses 90 degrees and
        // pitch becomes a roll of 360 minus the x angle. For eulerangles (10, 90, 0), the rotation
        // is Euler(0, 0, 350), which turns InitialVelo 10 degrees the negative way around z.
        GetComponent<Rigidbody>().AddForce(Quaternion.Euler(new Vector3(0, eulerangles.y - 90, 360.0f - eulerangles.x))  * InitialVelo, ForceMode.VelocityChange);
    }
}
