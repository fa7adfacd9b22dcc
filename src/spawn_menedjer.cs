/*
 * Spawns objects on a shrinking interval. Each time tim runs out, baf drops one object, and
 * time_max falls by 0.02 until it is no longer above time, which then becomes the fixed interval.
 * A second timer, halted while baff is set, drops obg[2] or obg[3] at a random ded_point_spawn.
 */
using UnityEngine;

public class spawn_menedjer : MonoBehaviour
{public Transform[] point_spawn;
   public GameObject[]  obg;
   private float tim;
   public float time;
   public bool baff;
   public float time_ded_shansh;
   private float tim_ded_shansh;
   public float time_max;
   public float tt;
   public Transform[] ded_point_spawn;

    // Start is called before the first frame update
    void Start()
    {
        baff=false;
        tim=time_max;
        tim_ded_shansh=Random.Range(time_ded_shansh,7);
    }

    // Update is called once per frame
    void Update()
    {tt=time_max;
        tim-=Time.deltaTime;
        if(tim<=0)
        {   baf();
            if(time_max>time)
            {
                time_max=(time_max-0.02f) ;
                tim=time_max;
            }else
            {
                tim=time;
            }
        }
        if(!baff){
            tim_ded_shansh-=Time.deltaTime;
            if(tim_ded_shansh<=0)
            {
                Instantiate(obg[Random.Range(2,4)],ded_point_spawn[Random.Range(0,ded_point_spawn.Length)].position,Quaternion.identity);
                tim_ded_shansh=Random.Range(time_ded_shansh,7);
            }
        }
    }
    public void baf(){
   // Range(0,131) yields 0 to 130: 61 values pick obg[0], 60 pick obg[1], and the last 10 pick
   // obg[4] or obg[5].
   int shans= Random.Range(0,131);
    if(shans>=0&&shans<=60)
    {

Instantiate(obg[0],point_spawn[point_shans()].position,Quaternion.identity);
    }

    if(shans>=61&&shans<=120)
    {
Instantiate(obg[1],point_spawn[point_shans()].position,Quaternion.identity);
    } if(shans>=121&&shans<=131)
    {
Instantiate(obg[Random.Range(4,6)],point_spawn[point_shans()].position,Quaternion.identity);
    }

    
    }
    public int  point_shans()
    {
        // 101 of 111 draws return index 3, 4 or 5 and the rest return 0, so point_spawn needs at
        // least six entries.
        int shans_point=Random.Range(0,111);
        if(shans_point<=100)
        {
            return Random.Range(3,6);
        }else
        {
            return 0;
        }
    }
}
