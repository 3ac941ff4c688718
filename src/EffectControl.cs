/*
 * EffectControl places a pooled effect at a target's position plus an offset, and ProcessFunction
 * runs a callback once after a delay. A ProcessFunction adds itself to GameCtrl.S.m_Processes when
 * built, so GameCtrl must have run Awake first; GameCtrl.Update then polls it each frame until
 * Time.time reaches the deadline.
 */
using System;
using Qarth;
using UnityEngine;

namespace SydaTia.Game
{
    //特效控制
    public class EffectControl
    {
        public static readonly EffectControl S = new();

        //从对象池取出特效, 放在目标偏移处
        public GameObject PlayEffect(Transform target, Vector3 offset, Vector3 angles, string name, bool show)
        {
            var effect = GameObjectPoolMgr.S.Allocate(name);
            effect.transform.localPosition = target.position + offset;
            effect.transform.localEulerAngles = angles;
            effect.SetActive(show);
            return effect;
        }
    }

    //延时执行一次
    public class ProcessFunction
    {
        private float m_Time;

        private Action m_Callback;

        public ProcessFunction(float delay, Action callback)
        {
            m_Time = Time.time + delay;
            m_Callback = callback;
            GameCtrl.S.m_Processes.Add(this);
        }

        public void Update()
        {
            if (Time.time >= m_Time)
            {
                // Removed before the callback runs, so a callback that schedules another
                // ProcessFunction, or throws, cannot make this one fire twice.
                GameCtrl.S.m_Processes.Remove(this);
                m_Callback();
            }
        }
    }
}
