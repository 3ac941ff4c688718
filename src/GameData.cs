/*
 * Gold survives level resets: DataClassHandler<T>.data is one static instance per T, shared for
 * the life of the process, so DataClassHandler<GameData>.data keeps its UnClearData and m_GoldNum
 * across StartLevel calls.
 */
namespace SydaTia.Game
{
    //游戏数据
    public class GameData
    {
        private UnClearData m_UnClearData = new();

        public UnClearData GetUnClearData() => m_UnClearData;
    }

    //清除关卡时不清除的数据
    public class UnClearData
    {
        public int m_GoldNum; //金币数量

        public void AddGoldNum(int num)
        {
            m_GoldNum += num;
        }
    }

    public static class DataClassHandler<T> where T : new()
    {
        public static readonly T data = new T();
    }
}
