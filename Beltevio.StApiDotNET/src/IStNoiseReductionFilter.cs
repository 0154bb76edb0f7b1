using System.Linq;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Configures noise reduction on filtered images; the mode and calibration flag together decide
    /// whether a light shielding image must exist before processing succeeds.
    /// </summary>
    public interface IStNoiseReductionFilter : IStFilter
    {
        /// <summary>
        /// <para>Selects the noise reduction method to use.</para>
        /// <para>Simple...Enables a simple method to reduce noise of the input image.</para>
        /// <para>SubtractingLightShieldingImage...Enables a method of subtracting light shielding image (image without exposure) from the input image to reduce noise.PIn this case, in order to acquire a light shielding image, it is necessary to shield the camera so that no light goes to the sensor during NoiseReductionFilter.Valid = true and NoiseReductionFilter.CalibrationEnable = true.</para>
        /// </summary>
        eStNoiseReductionMode NoiseReductionMode { get; set; }

        /// <summary>
        /// <para>Controls whether the device should obtain light shielding image (image without exposure) by itself.</para>
        /// <para>If this value is true, noise reduction processing is performed after obtaining light shielding image, and the noise reduction filter is disabled.</para>
        /// <para>If this value is false, noise reduction processing is performed without acquiring light shielding image.If there is DataProcessingProperty.LightShieldingImageData then acquire it and use it for noise reduction processing, if not, an exception occurs.</para>
        /// </summary>
        bool CalibrationEnable { get; set; }
    }
}
