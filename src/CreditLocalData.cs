namespace SydaTia.Game
{
    /// <summary>
    /// The game's local data: the player's points, which GetTargetConf picks a reward row by.
    /// </summary>
    public class CreditLocalData
    {
        public int pts;

        public int GetPts()
        {
            return pts;
        }
    }
}
