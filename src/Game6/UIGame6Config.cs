namespace Game6
{
    public static class UIGame6Config
    {
        /// <summary>
        /// Seconds a button takes to fly to its place, before the tween's timeScale.
        /// </summary>
        public const float TWEEN_BUTTON_FLY_TIME = 0.6f;
    }
}
