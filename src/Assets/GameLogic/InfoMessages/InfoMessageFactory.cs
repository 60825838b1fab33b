/*
 * Keeps only the most recent toast text, which Game.State prints after each command.
 */
namespace Assets.GameLogic.InfoMessages
{
    public static class InfoMessageFactory
    {
        public static string LastToast { get; private set; }

        public static void CreateToast(string message, bool isError)
        {
            LastToast = message;
        }
    }
}
