/*
 * Stores one attack integer exposed through mainAttack; Start and Update are empty.
 */
using UnityEngine;



public class AttackPoint:MonoBehaviour{
    int pointAttack;
    void Start(){
      
     }
    public int mainAttack{
     get { return pointAttack;}
     set { pointAttack = value;}
    }
    void Update(){
        
      
     }
}
