/*
 * Spawns enemies at a random x across this object's renderer width, shortening the interval as
 * spawning goes on. Start schedules the first addEnemy after 1.5 seconds. Each addEnemy
 * reschedules itself through Invoke, which keeps the loop running.
 */
using UnityEngine;
using System;
using Boo;

[Serializable]
public class spawnScript : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject enemy;
    public UnityEngine.GameObject enemy_2;
    public UnityEngine.Sprite[] balls;
    public object bola_ma_Random;
    public float spawnTime;
    public float time;
    public spawnScript() {
        this.spawnTime = 1.5f;
    }
    public virtual void Start() {
        this.Invoke(((string)("addEnemy")), ((float)(this.spawnTime)));
        // The integer Range excludes its maximum, so this is 1 or 2.
        this.bola_ma_Random = (UnityEngine.Random.Range(1, 3));
    }
    public virtual void addEnemy() {
        // The time field sums past intervals rather than real time. At time 0 the interval is
        // 1.499 plus jitter in -0.15..0.2 minus 0.1, giving 1.249..1.599. At time 100 it gives
        // 0.638..0.988.
        this.spawnTime = (float)(-0.00611 * this.time + 1.499) + UnityEngine.Random.Range(-0.15f, 0.2f) - 0.1f;
        this.time += this.spawnTime;
        // Past 180 the interval is fixed at 0.5, but time has already grown by the unclamped
        // value.
        if (!(this.time <= 180)) {
            this.spawnTime = 0.5f;
        }
        UnityEngine.Debug.Log((Boo.Lang.Runtime.RuntimeServices.op_Addition("Tempo de Spawn ", ((object)(this.spawnTime)))));
        UnityEngine.Debug.Log((Boo.Lang.Runtime.RuntimeServices.op_Addition("Time ", ((object)(this.time)))));
        // The spawn range is inset 0.2 from each renderer edge.
        float minX = (float)(this.transform.position.x - this.GetComponent<UnityEngine.Renderer>().bounds.size.x / 2 + 0.2);
        float maxX = (float)(this.transform.position.x + this.GetComponent<UnityEngine.Renderer>().bounds.size.x / 2 - 0.2);
        float rndX = UnityEngine.Random.Range(minX, maxX);
        UnityEngine.Vector2 v;
        float cdr;
        v = new UnityEngine.Vector2(rndX, ((float)((((UnityEngine.Component)(this)).transform.position.y))));
        cdr = (UnityEngine.Random.Range(((float)(0)), ((float)(1f))));
        // Above 0.5 spawns enemy, otherwise enemy_2.
        if (!(cdr <= 0.5)) {
            UnityEngine.Object.Instantiate(this.enemy, v, UnityEngine.Quaternion.identity);
        } else {
            UnityEngine.Object.Instantiate(this.enemy_2, v, UnityEngine.Quaternion.identity);
        }
        this.Invoke(((string)("addEnemy")), ((float)(this.spawnTime)));
        return;
    }
    public virtual void Main() {
    }
}
