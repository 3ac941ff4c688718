/*
 * Base class for game characters, with Init building the visible object from m_Data, so m_Data
 * must be set before Init runs. Init loads a prefab by type, prefixes its name and caches its
 * Transform and NavMeshAgent. It then parents the object under m_Data.Parent and resets its local
 * transform. Born, Death and MoveAndCheck are empty virtual hooks that subclasses override for
 * each ActionResoult phase.
 */
using Qarth;


using UnityEngine;
using UnityEngine.AI;

namespace SydaTia.Game
{
    public class Character
    {
        public Transform m_Transform;

        public GameObject m_Root;

        public int m_Follows;

        public CharacterType m_Type;

        public CharacterData m_Data;

        public float m_WalkSpeed;

        public ActionManager m_ActionMgr;

        public NavMeshAgent NavMesh;

        public virtual void Init()
        {
            m_Type = m_Data.CharacterType; //设置人物类型

            if (m_Type == CharacterType.Food) //金币类型
            {
                // Integer Random.Range excludes its upper bound, so the suffix is 1 to 4; a
                // ModelID of "X" loads one of "X1" to "X4".
                m_Root = (m_Data.ModelID + Random.Range(1, 5).ToString()).LoadRes(); //加载预制物

                // This parent is temporary; a later line reparents every character to m_Data.Parent.
                m_Root.transform.SetParent(GameCtrl.S.GameWorldRoot.transform); //物体放到GameWorld中
            }
            else if (m_Type == CharacterType.Player || m_Type == CharacterType.Enemy)
            {
                m_Root = m_Data.ModelID.LoadRes(); //加载预制物
                m_Root.GetComponent<Animator>().Play("Walk"); //播放行动动画
            }
            else
            {
                // Types other than Food, Player and Enemy load through Resources.Load and
                // Instantiate instead of LoadRes.
                m_Root = GameObject.Instantiate(Resources.Load(m_Data.ModelID) as GameObject);
            }

            // The data name goes in front and the loaded object's own name stays as the suffix.
            m_Root.gameObject.name = m_Data.Name + m_Root.gameObject.name; //加载后对物体名称进行赋值

            m_Transform = m_Root.transform; //获取ROOT的TRANSFORM

            // This is null when the prefab has no NavMeshAgent.
            NavMesh = m_Root.GetComponent<NavMeshAgent>(); //赋值Agent组件

            //给有GI动画的角色添加GI动画系统
            if (m_Type == CharacterType.Player || m_Type == CharacterType.Enemy)
            {
                if (m_Root.GetComponent<MachineGUItIPS>())
                {
                    // The as cast yields null when this instance is not a CharacterPlayer.
                    m_Root.GetComponent<MachineGUItIPS>().Player = this as CharacterPlayer;
                }
            }

            // Reparenting comes first so that the position, scale and rotation below are relative
            // to m_Data.Parent.
            m_Root.transform.SetParent(m_Data.Parent); //设置预制物父物体

            m_Root.transform.localPosition = m_Data.Pos; //设置预制物坐标点

            m_Root.transform.localScale = Vector3.one; //设置预制物大小

            m_Root.transform.localRotation = Quaternion.Euler(Vector3.zero); //设置预制物角度

            m_WalkSpeed = m_Data.WalkSpeed; //设置预制物走路速度
        }

        public virtual void Born(ActionResoult value) //出生
        {

        }

        public virtual void Death(ActionResoult value)//死亡
        {

        }

        public virtual void MoveAndCheck(ActionResoult value)//移动状态及输入检测
        {

        }
    }

}
