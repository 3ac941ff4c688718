/*=====================================================
* Title:游戏金币类
* Version:1.0.0
=====================================================*/

using Qarth;
using UnityEngine;
using UnityEngine.AI;

namespace SydaTia.Game
{
    /// <summary>
    /// Coin pickup that, while in its Born action, polls for nearby player-layer colliders and
    /// removes itself when one is found.
    /// </summary>
    public class CharacterCoin : Character
    {
        //导航网络对象
        private NavMeshAgent NavMesh;

        //吃金币冷却时间
        private float LastTime;

        /// <summary>
        /// m_Data must be assigned before init, because Init reads it for every step.
        /// </summary>
        public CharacterCoin(CharacterData data)
        {
            m_Data = data;
            init();
        }

        private void init()
        {
            Init();
            //添加导航组件
            NavMesh = m_Root.AddMissingComponent<NavMeshAgent>();
            // This runs after Init, which resets localScale to one, so the coin ends at half size.
            m_Root.transform.localScale = Vector3.one * 0.5f;
        }

        public override void Born(ActionResoult value) //出生
        {
            base.Born(value);
            // Only the Excute phase does work: it runs the throttled pickup check and spins the
            // first child at 90 degrees per second.
            switch (value)
            {
                case ActionResoult.Enter:

                    break;
                case ActionResoult.Excute:

                    // Checks at most about once every 0.45 seconds rather than every frame.
                    // LastTime starts at 0, so the first check comes 0.45 s in.
                    if (Time.time - LastTime >= 0.45f) //金币被吃冷却时间
                    {
                        Check();
                        LastTime = Time.time;
                    }

                    //金币旋转效果
                    m_Root.transform.GetChild(0).localEulerAngles += new Vector3(0, 90f, 0) * Time.deltaTime;
                    break;
                case ActionResoult.Exit:

                    break;
            }

        }

        private void Check()
        {
            //金币吃鸡检测
            Collider[] colliders = Physics.OverlapSphere(m_Root.transform.position, 2f, 1 << LayerMask.NameToLayer("Player"));

            // The colliders come from a sphere of radius 2 around the coin, filtered to the Player
            // layer.
            for (int i = 0; i < colliders.Length; i++)
            {
                // The coin's own collider is skipped.
                if (colliders[i].gameObject != m_Root)
                {
                    //检测物体是否为主角
                    if (colliders[i].tag == "Player")
                    {
                        Debug.Log("主角吃掉");

                        AudioMgr.S.PlaySoundShoot("Coin");

                        // One gold is added both to the saved game data and to the collecting
                        // player's m_Coin.
                        DataClassHandler<GameData>.data.GetUnClearData().AddGoldNum(1);
                        GameCtrl.S.DestroyOBJ(m_Root); //销毁自身
                        GameCtrl.S.GetCharacterPlayer_col(colliders[i]).Playerinfo.m_Coin += 1;  //给主角金币赋值, 为了清除关卡时获取金币数量

                        var effect = EffectControl.S.PlayEffect(m_Root.transform, new Vector3(0, 3, 0), Vector3.zero, "CoinEffect", true);// 播放金币特效

                        // ProcessFunction receives the value 1 and a callback that returns the
                        // effect to GameObjectPoolMgr.
                        new ProcessFunction(1, delegate ()
                        {

                            GameObjectPoolMgr.S.Recycle(effect);//销毁特效
                        }
                    
                    
                    );
                    }
                    else if (colliders[i].tag == "Enemy")
                    {
                        Debug.Log("敌人吃掉");
                        //被敌人吃的时候，销毁金币
                        GameCtrl.S.DestroyOBJ(m_Root);
                    }
                    //从金币检测列表中删除
                    GameCtrl.S.CoinManager.Remove(m_ActionMgr);

                    //动作转换为死亡
                    m_ActionMgr.ChangeAction(ActionType.Death);
                    // The first collider that is not the coin ends the loop, so a coin is removed
                    // at most once per check. Any such collider on the Player layer removes the
                    // coin from CoinManager and switches it to Death. Only the Player and Enemy
                    // tags also destroy the object.
                    break;
                }
            }
        }

        /// <summary>
        /// All phases are empty, so Death adds nothing beyond the base hook.
        /// </summary>
        public override void Death(ActionResoult value) //死亡
        {
            base.Death(value);
            switch (value)
            {
                case ActionResoult.Enter:

                    break;
                case ActionResoult.Excute:



                    break;
                case ActionResoult.Exit:

                    break;
            }

        }
    }
}
