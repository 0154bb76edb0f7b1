/*
 * Turns an enum value into a new StApi wrapper object. Each Create method maps enum members to
 * concrete classes with a switch and returns the result typed as their shared base class. A value
 * the switch does not list returns null instead of throwing, so callers have to check the result.
 * CreateStSystem only forwards to the CStSystem constructors, with or without a vendor.
 */
namespace Beltevio.StApiDotNET
{
  /// <summary>
  /// staticメソッドのあるクラス
  /// </summary>
  public static partial class CStApiDotNet
  {
    #region メンバ変数
    #endregion
    #region プロパティ
    #endregion
    #region コンストラクタ・デストラクタ
    #endregion
    #region メソッド

    /// <summary>
    /// CStSystemを作成するメソッド
    /// </summary>
    /// <param name="vendor">eStSystemVendor型 StApiのベンダーを指定する引数</param>
    /// <returns>CStSystem StApiのシステムオブジェクト</returns>
    public static CStSystem CreateStSystem(eStSystemVendor vendor)
    {
      // The vendor is passed straight to the constructor; nothing is checked here.
      return new CStSystem(vendor);
    }

    /// <summary>
    /// CStSystemを作成するメソッド
    /// </summary>
    /// <returns>CStSystem StApiのシステムオブジェクト</returns>
    public static CStSystem CreateStSystem()
    {
      // The vendor used is whatever the parameterless CStSystem constructor picks.
      return new CStSystem();
    }

    /// <summary>
    /// CStFilterを作成するメソッド
    /// </summary>
    /// <param name="filterType">eStFilterType型 StApiのフィルターの種類を指定する引数</param>
    /// <returns>CStFilter StApiのフィルターオブジェクト</returns>
    public static CStFilter CreateStFilter(eStFilterType filterType)
    {
      // Stays null when filterType matches no case below, and that null is returned to the caller.
      CStFilter filter = null;

      // Twelve filter kinds are mapped. Each case builds a new wrapper, so two calls with the same
      // type give two independent objects.
      switch (filterType)
      {
      case eStFilterType.GammaCorrection:
        {
          filter = new CStGammaCorrectionFilter();
          break;
        }
      case eStFilterType.ColorTransformation:
        {
          filter = new CStColorTransformationFilter();
          break;
        }
      case eStFilterType.EdgeEnhancement:
        {
          filter = new CStEdgeEnhancementFilter();
          break;
        }
      case eStFilterType.BalanceRatio:
        {
          filter = new CStBalanceRatioFilter();
          break;
        }
      case eStFilterType.NoiseReduction:
        {
          filter = new CStNoiseReductionFilter();
          break;
        }
      case eStFilterType.FlatFieldCorrection:
        {
          filter = new CStFlatFieldCorrectionFilter();
          break;
        }
      case eStFilterType.ChromaSuppression:
        {
          filter = new CStChromaSuppressionFilter();
          break;
        }
      case eStFilterType.SNMeasurement:
        {
          filter = new CStSNMeasurementFilter();
          break;
        }
      case eStFilterType.GraphData:
        {
          // CStGraphDataFilter builds a native allocator of its own in its constructor before it
          // creates the native filter.
          filter = new CStGraphDataFilter();
          break;
        }
      case eStFilterType.ImageAveraging:
        {
          filter = new CStImageAveragingFilter();
          break;
        }
      case eStFilterType.DefectivePixelDetection:
        {
          filter = new CStDefectivePixelDetectionFilter();
          break;
        }
      case eStFilterType.LevelAdjustment:
        {
          filter = new CStLevelAdjustmentFilter();
          break;
        }
      // Unlisted values end up here and leave filter null.
      default:
        break;
      }

      return filter;
    }

    /// <summary>
    /// CStFilerを作成するメソッド
    /// </summary>
    /// <param name="filerType">eStFilerType型 StApiのファイラーの種類を指定する引数</param>
    /// <returns>CStFiler StApiのファイラーオブジェクト</returns>
    public static CStFiler CreateStFiler(eStFilerType filerType)
    {
      // Stays null for any value other than StillImage or Video.
      CStFiler filer = null;

      // Only two filer kinds are mapped; any other value returns null.
      switch (filerType)
      {
      case eStFilerType.StillImage:
        {
          filer = new CStStillImageFiler();
          break;
        }
      case eStFilerType.Video:
        {
          filer = new CStVideoFiler();
          break;
        }
      default:
        break;
      }

      return filer;
    }

    /// <summary>
    /// CStWndを作成するメソッド
    /// </summary>
    /// <param name="windowType">eStWindowType型 StApiのウィンドウの種類を指定する引数</param>
    /// <returns>CStWnd StApiのウィンドウオブジェクト</returns>
    public static CStWnd CreateStWnd(eStWindowType windowType)
    {
      // Stays null when windowType is not one of the four cases below.
      CStWnd wind = null;

      // Four window kinds are mapped. As in the other factories, an unknown value returns null
      // rather than throwing.
      switch (windowType)
      {
      case eStWindowType.DeviceSelection:
        {
          wind = new CStDeviceSelectionWnd();
          break;
        }
      case eStWindowType.ImageDisplay:
        {
          // CStImageDisplayWnd creates a CStAllocatorNative first and then builds its native
          // window on it.
          wind = new CStImageDisplayWnd();
          break;
        }
      case eStWindowType.NodeMapDisplay:
        {
          wind = new CStNodeMapDisplayWnd();
          break;
        }
      case eStWindowType.GraphDisplay:
        {
          wind = new CStGraphDisplayWnd();
          break;
        }
      default:
        break;
      }

      return wind;
    }
    #endregion

  }
}
