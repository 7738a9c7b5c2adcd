/*
 * Fires bullets at the player while the battle is in angry mode. A coroutine waits until a player
 * exists and the game is playing, then every 0.3 seconds takes a bullet from bulletMain and shoots
 * it with the parameters from GetBulletParam. Its HP and shield follow the player's, and its
 * damage is derived from them.
 */
using UnityEngine;
using System.Collections;

public class Apocalypse : BaseUnit
{
    public BulletInfo bulletMain;
    protected override void Start()
    {        
        StartCoroutine(coStart());
    }

    IEnumerator coStart()
    {
        while (null == BattleManager.player)
        {
            yield return null;
        }
        while (BattleManager.gameState != eGAME_STATE.PALYING)
        {
            yield return null;
        }
        while (true)
        {
            if( BattleManager.isAngryMode )
            {
                BaseBullet b = bulletMain.Get();
                b.Shot(GetBulletParam());
            }
            yield return new WaitForSeconds(0.3f);
        }
    }

    public override int maxHP
    { 
        get { return BattleManager.player.maxHP; }
    }

    public override int maxShield
    {
        get { return BattleManager.player.maxShield; }
    }

    public override BulletParam GetBulletParam()
    {
        BulletParam param = new BulletParam(this, false);
        // cachedTransform is turned by a random 0 to 360 degree angle about the up axis before
        // forward is read, so each shot gets a random horizontal heading.
        cachedTransform.Rotate(Vector3.up, Random.Range(0f, 360f));
        param.direction = forward;
        // The start point is pointToShot offset by the player's position, then pulled back 300
        // units along the heading, so the bullet travels along direction toward that point.
        param.startpos = pointToShot + BattleManager.player.position - forward * 300;

        return param;
    }

    public override DamageParam GetDamageParam(BaseUnit target, bool isSkill, bool isTrue)
    {
        DamageParam param = new DamageParam();
        // Damage is half the larger of the player's max HP and max shield; for example, HP 1000
        // and shield 400 give 1000, halved to 500.
        param.damage = Mathf.Max(maxHP, maxShield);
        param.damage /=2;
        return param;
    }


}
