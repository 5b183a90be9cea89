/*
 * What the two players of a match over the realtime room send each other, and what the
 * multiplayer scene hears of it. A message is one MessageKind byte followed by the NetworkDatas
 * object of that kind as LitJson text.
 */
using System.Text;
using LitJson;

namespace MPProtocol
{
    public enum MessageKind : byte
    {
        PlayerData = 1,         // PlayerData: the sender's name and card
        BallContainer = 2,      // BallContainerData: the 75 balls and the pattern type, from the room's first participant
        ButtonDaub = 3,         // ButtonDaubData: the button the sender daubed on its card
        BingoWin = 4            // BingoWinData: the sender completed the pattern bar named in it
    }

    public static class MessageCoder
    {
        public static byte[] Encode(MessageKind kind, object data)
        {
            byte[] json = Encoding.UTF8.GetBytes(JsonMapper.ToJson(data));
            byte[] message = new byte[json.Length + 1];
            message[0] = (byte)kind;
            json.CopyTo(message, 1);
            return message;
        }

        public static MessageKind KindOf(byte[] message)
        {
            return (MessageKind)message[0];
        }

        public static T Decode<T>(byte[] message)
        {
            return JsonMapper.ToObject<T>(Encoding.UTF8.GetString(message, 1, message.Length - 1));
        }
    }

    /// <summary>
    /// The multiplayer scene, told by MultiplayerManager what the opponent does during the match.
    /// </summary>
    public interface MPUpdateListener
    {
        void OpponentDaub(string buttonName);
        void OpponentBingo(string patternBarName);
        void OpponentLeft();
    }
}
