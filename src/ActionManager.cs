/*
 * Character actions run as a small state machine that forwards each phase (Enter, Excute or Exit)
 * to the Character method for the current action. The constructor registers itself on the
 * character and enters Born at once; Update sends Excute each frame.
 */
namespace SydaTia.Game
{
    public enum ActionResoult
    {
        Enter,
        Excute,
        Exit
    }

    public enum ActionType
    {
        Born,
        MoveAndCheck,
        Death
    }

    //人物动作管理
    public class ActionManager
    {
        private Character m_Character;

        private ActionType m_Action = ActionType.Born;

        public ActionManager(Character character)
        {
            m_Character = character;
            m_Character.m_ActionMgr = this;
            Send(ActionResoult.Enter);
        }

        //每帧执行当前动作
        public void Update()
        {
            Send(ActionResoult.Excute);
        }

        public void ChangeAction(ActionType type)
        {
            Send(ActionResoult.Exit);
            // The field changes between the two sends, so Exit reaches the old action's method and
            // Enter reaches the new one's.
            m_Action = type;
            Send(ActionResoult.Enter);
        }

        private void Send(ActionResoult value)
        {
            switch (m_Action)
            {
                case ActionType.Born:
                    m_Character.Born(value);
                    break;
                case ActionType.MoveAndCheck:
                    m_Character.MoveAndCheck(value);
                    break;
                case ActionType.Death:
                    m_Character.Death(value);
                    break;
            }
        }
    }
}
