using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;

public class Enemy : MonoBehaviour
{
    public Transform[] EnemyPoint;//düsmanların gitmesi gereken noktaları tutar
    public TextMesh cantext;//enemy üzerinde cani gösteren text
    TextMesh meshtext;//texte eriserek degisiklik yaptık
    Animator anim; //dusmnaın animator componentiyle islem yapar
    public GameObject Player;//player aratırken de kullanıyoruz

    public GameObject Hedef;//saldırılacak hedefi tutar
    public int Can;//dusmanın cani
    public int MaxHitAnimationSize;
    public int yersecmeZamani;//1-2 gibi sayılar ver
    public float AnimationFalceTime;
    public float DusmanAramaZamanAralik;//kac saniyede bir dusman arasın
    public float DestroyTime; //kac saniyy eonra yok olsun
    public float takipZamni;
    public LayerMask mask;//dusmanları bulmak için kullanıyoruz
    bool AttackTime;
    /// <summary>
    /// Static, so one value is shared by every Enemy.
    /// </summary>
    public static bool playerFly;
    NavMeshAgent NM;// Düşmanların hareket etmesini sğlayan component
    private void Start()
    {
        AttackTime = false;

        //dusmanıın gideceği yeri tutacak componnt
        NM = GetComponent<NavMeshAgent>();

        // icinde yazınca yazdırmaya yarıyor
        meshtext = cantext.GetComponent<TextMesh>();

        if (Player == null)
        {
            //PLAYERI tutuyoruz.Burada arıyoruz.
            Player = GameObject.FindWithTag("Player");
        }

        //hedef belilenmemişse arat
        DusmanBak();
        

        // Dusmanın animator componını yakaladı...
        anim = GetComponent<Animator>();
        yerSec();
    }

    //dusmnaın gideceği nkatayı arayan ve gideceği yeri belirleyen fonksiyon
    public void yerSec()
    {
        // Once Attack sets AttackTime, this self-repeating wander loop ends.
        if (!AttackTime)
        {
            // Needs at least one point; an empty array throws here.
            int sayi = Random.Range(0, EnemyPoint.Length);//kac nokta varsa onlardan birisini oulst.Hareket geçici
            NM.destination = EnemyPoint[sayi].position;//tespit edilen point e gideck>
            Invoke("yerSec", yersecmeZamani);//yersec methodunu ,yersecme zamanından sonra tetikle
        }
    }

    //dusman vurulurken calısacak fonk
    
    public void Hit()
    {
        Debug.Log("hit çalıştı");
        // Int Random.Range excludes the max, so the +1 gives 1..MaxHitAnimationSize; 0 stays free
        // as the "no hit" value that AnimFalce sets back.
        int AnimSize = (Random.Range(1, MaxHitAnimationSize + 1));

        anim.SetInteger("Hit", AnimSize);//dusmanı
        Invoke("AnimFalce", AnimationFalceTime);

        //DIE DIER TEKRAR CAĞIRMAK YERINE AŞAGIYA NORMAL BIR FONKSİYON OLARAK YAZIP ÇAĞIRDIM

        // This takes 10 to 19; the hit that takes health to 0 or below kills.
        Can = Can - (Random.Range(10, 20));

        //dusman can 0 below die methodunu caıırsın vurulurken baksın
        if (Can < 1)
        {
            Can = 0;//negatife düsmesin
            Die();
        }
    }


    private void Die()
    {
        Debug.Log("die caliştı");
        
        //die amımasyonu aç
        anim.SetBool("Death", true);
        

        //yerini durdur
        NM.destination = transform.position;
        NM.speed = 0;
        
        //objeyi yok et
        Destroy(this.gameObject,DestroyTime);
    }

    private void Update()
    {
        // Compares only x, so walk and run turn off just when x is 10 or more past the
        // destination.
        if (transform.position.x >= NM.destination.x + 10)
        {
            anim.SetBool("Walk", false);
            anim.SetBool("Run", false);
        }
        else
        {
            if (AttackTime)
            {
                anim.SetBool("Run", true);//run animasyonunu calıstırÕrken
            }

            else
            {
                anim.SetBool("Walk", true);
            }
        }

        


        // Can is an int, so this means above 0 and negative health shows as 0.
        if (Can > 0.3f)//can 0.3 den buyukse gostercem yoksa 0 gosteririm
        {
            meshtext.text = "" + Can;//int - stringe cevirdik
        }
        else
        {
            meshtext.text = "0";
        }
        if (Hedef && !playerFly)
        {
            transform.LookAt(Hedef.transform.position);
        }
    }

    
    //anim stop
    public void AnimFalce()
    {
        anim.SetInteger("Hit", 0);
    }


    /// <summary>
    /// Same sphere DusmanBak searches.
    /// </summary>
    void OnDrawGizmosSelected()
    {
        Gizmos.color = Color.red;

        // çembsuelsfer cizdiridiyor..
        Gizmos.DrawWireSphere(transform.position + Vector3.up, 10f);
    }

    //hedeefe ete eifp etmce kimlikli hedefi bulur.
    

    void DusmanBak()
    {
        if (Hedef == null)
        {
            // Scheduled before the search, so it repeats while Hedef is null and stops once a
            // target is set.
            Invoke("DusmanBak", DusmanAramaZamanAralik);


            //oyuncu karatcergenin 10f  ii icine girdiyse hedef
            Collider[] colliders = Physics.OverlapSphere(transform.position + Vector3.up, 10f, mask);

            
            


            foreach (var item in colliders)
            {
                Debug.Log(item.tag);
                //dusmana bak oyuncu mu
                if (item.tag == Player.tag)
                {
                    //oyuncuyu hedef ata
                    Hedef = item.gameObject;
                    Attack();
                }
            }
        }
    }

    

    //hedfe git
    void Attack()
    {
        AttackTime = true;
        // Set once when the target is found, one unit along z from where the player stood then.
        NM.destination = Hedef.transform.position + new Vector3(0, 0, 1);
        NM.speed = 4f;
    }

}
