/*
 * Holds one processed vertical profile: per-bin arrays of backscatter, extinction, particulate and
 * visibility values plus scalar summaries such as AOD and horizontal visibility. Create sizes the
 * per-bin arrays to the profile length, while Init builds the same shape with every array empty.
 * Fields set only in diagnostic mode stay null otherwise. Because the struct holds array
 * references, copies of it share the same arrays.
 */
namespace DSP
{
	/// <summary>
	/// Результаты шаблонной обработки профиля вертикальной видимости
	/// </summary>
    public struct ProcessResult
    {
		//атмосферные параметры
		public float[] CHAPR2;
		public float[] CHBPR2;
		public float[] CHARAW;
		public float[] CHBRAW;
		public float[] Cloudbase;
		public float[] DPR;
		public float[] ExtAerosol;
		public float[] ExtTotal;
		public float[] ExtDust;
		public float[] ExtIce;
		public float[] ExtSpherical;
		public float[] PBL;
		public float[] PM10;
		public float[] PM2Dot5;
		public float[] Visibility;
		public float[] CHASNR;
		public float[] CHBSNR;
		public float[] TotalPRDerivative;
		public float[] BackScattering;
		public float[] LnPr2;
		public float[] LnPr2Reverse;
		public float[] HorVisibilityParams;
		public float[] ExtAerosolParams;
		/// <summary>
		/// Scalar results are not set by either factory and start at 0.
		/// </summary>
		public float HorVisibility;
		public float AOD;
		public float rMax;
		public float AtmoTransmittance;

		/// <summary>
		/// For Create(1000), fourteen per-bin arrays get 1000 zeros, while PBL, Cloudbase and
		/// HorVisibilityParams get fixed sizes of 2, 4 and 5 whatever the length. A negative length
		/// throws OverflowException.
		/// </summary>
		public static ProcessResult Create(int length, bool dignostic=false)
		{
			ProcessResult processResult = new ProcessResult()
			{
				CHAPR2 = new float[length],
				CHBPR2 = new float[length],
				DPR = new float[length],
				BackScattering = new float[length],
				ExtAerosol = new float[length],
				ExtTotal = new float[length],
				ExtDust = new float[length],
				ExtIce = new float[length],
				ExtSpherical = new float[length],
				PM10 = new float[length],
				PM2Dot5 = new float[length],
				Visibility = new float[length],
				LnPr2 = new float[length],
				LnPr2Reverse = new float[length],
				PBL = new float[2],
				Cloudbase = new float[4],
				HorVisibilityParams = new float[5],
			};

			// Raw, SNR and derivative arrays exist only in diagnostic mode, so callers must
			// null-check CHARAW, CHASNR, TotalPRDerivative and the like.
			if (dignostic)
			{
				processResult.CHARAW = new float[length];
				processResult.CHBRAW = new float[length];
				processResult.CHBSNR = new float[length];
				processResult.CHASNR = new float[length];
				processResult.TotalPRDerivative = new float[length];
				processResult.ExtAerosolParams = new float[5];
			}
			
			return processResult;
		}

		/// <summary>
		/// Unlike Create, even PBL, Cloudbase and HorVisibilityParams are zero-length here, so
		/// indexing PBL[0] on such a result throws.
		/// </summary>
		public static ProcessResult Init(bool dignostic=false)
		{
			int length=0;
			ProcessResult processResult = new ProcessResult()
			{
				CHAPR2 = new float[length],
				CHBPR2 = new float[length],
				DPR = new float[length],
				BackScattering = new float[length],
				ExtAerosol = new float[length],
				ExtTotal = new float[length],
				ExtDust = new float[length],
				ExtIce = new float[length],
				ExtSpherical = new float[length],
				PM10 = new float[length],
				PM2Dot5 = new float[length],
				Visibility = new float[length],
				LnPr2 = new float[length],
				LnPr2Reverse = new float[length],
				PBL = new float[length],
				Cloudbase = new float[length],
				HorVisibilityParams = new float[length],
			};

			if (dignostic)
			{
				processResult.CHARAW = new float[length];
				processResult.CHBRAW = new float[length];
				processResult.CHBSNR = new float[length];
				processResult.CHASNR = new float[length];
				processResult.TotalPRDerivative = new float[length];
				processResult.ExtAerosolParams = new float[length];
			}
			
			return processResult;
		}
    }
}
