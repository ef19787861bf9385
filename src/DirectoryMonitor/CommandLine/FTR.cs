namespace A
{
	internal sealed class FTR
    {
        public string Source;
        public string Target;
        public KTR.ZPR Policy = (KTR.ZPR)HTR.W(8472);
        public FTR(string srcPath)
        {
            Source = srcPath;
        }

        public FTR(string srcPath, string tgtPath)
        {
            Policy = (KTR.ZPR)HTR.W(8476);
            Source = srcPath;
            Target = tgtPath;
        }

        public FTR(string srcPath, KTR.ZPR policy)
        {
            Policy = (KTR.ZPR)HTR.W(8480);
            Source = srcPath;
            Policy = policy;
        }

        public FTR(string srcPath, string tgtPath, KTR.ZPR policy)
        {
            Policy = (KTR.ZPR)HTR.W(8484);
            Source = srcPath;
            Target = tgtPath;
            Policy = policy;
        }

        internal KTR.OPR.MPR ToNative()
        {
            KTR.OPR.MPR mPR = new KTR.OPR.MPR();
            bool flag = Target == null;
            if (flag)
            {
                mPR.mp = Source;
            }
            else
            {
                mPR.mp = Target;
                mPR.mq = Source;
            }

            mPR.R = (int)Policy;
            return mPR;
        }
    }
}
