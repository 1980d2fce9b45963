namespace Belraren.model.geom.Support
{
    /// <summary>
    /// Sizes of a manual support (mm) and its angle (degrees): a box at the bottom, a middle part
    /// and a top part (traUp*), edited in ManualSupportSettingForm.
    /// </summary>
    public class SupportSetting
    {
        public double boxD;
        public double boxW;
        public double boxH;
        public double middleD;
        public double middleW;
        public double traUpD;
        public double traUpW;
        public double supportAngle;

        public SupportSetting(double boxD, double boxW, double boxH, double middleD, double middleW, double supportAngle)
        {
            this.boxD = boxD;
            this.boxW = boxW;
            this.boxH = boxH;
            this.middleD = middleD;
            this.middleW = middleW;
            this.supportAngle = supportAngle;
        }
    }
}
