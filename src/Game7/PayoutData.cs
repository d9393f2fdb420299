using System;

namespace Game7
{
    /// <summary>
    /// One value pair a bet type: [stake, pay] for payouts, [min, max] for limits.
    /// </summary>
    [Serializable]
    public class PayoutData
    {
        public float[] straight;
        public float[] redblack;
        public float[] smallbig;
        public float[] evenodd;
        public float[] dozen;
        public float[] head;
        public float[] evenoddbig;
        public float[] evenoddsmall;
    }
}
