using System;

namespace CppRascal
{
	/// <summary>
	/// チューナー機能の情報値の管理をする型。
	/// </summary>
	public class TunerInformation
	{
		/// <summary>
		/// 現在のチューナーのチャンネル。
		/// </summary>
		public int channel_;
		/// <summary>
		/// Minimum value of the channel preset.
		/// </summary>
		public int channelMin_;
		/// <summary>
		/// チャンネルプリセットの最大値。
		/// </summary>
		public int channelMax_;
		/// <summary>
		/// Country code. See 3.3.1.3 Country Codes.
		/// </summary>
		public int countryCode_;
		/// <summary>
		/// Receive signal strength
		/// </summary>
		public SignalStrength signalStrength_;
		/// <summary>
		/// Number of available input terminal
		/// </summary>
		public int numInputConnections_;
		/// <summary>
		/// Terminal number of the currently selected input terminal. Index 0 origin.
		/// </summary>
		public int inputConnection_;
		/// <summary>
		/// Input type of the selected input terminals.
		/// </summary>
		public TunerInputType inputType_;
		/// <summary>
		/// Video carrier frequency [Hz].
		/// </summary>
		public int videoFreq_;
		/// <summary>
		/// Audio carrier frequency [Hz].
		/// </summary>
		public int audioFreq_;
		/// <summary>
		/// Current audio mode.
		/// </summary>
		public AudioMode audioMode_;
		/// <summary>
		/// Audio mode that can be selected.
		/// </summary>
		public AudioMode audioAvailableMode_;
		/// <summary>
		/// The current tuning frequency step.
		/// </summary>
		public int tuningStep_;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="channel">チューナーのチャンネルを設定する値</param>
		/// <param name="channelMin">チャンネルプリセット最短チャンネルを設定する値</param>
		/// <param name="channelMax">チャンネルプリセット最長チャンネルを設定する値</param>
		/// <param name="countryCode">国コードを設定する値</param>
		/// <param name="signalStrength">受信信号強度を設定する値</param>
		/// <param name="numInputConnections">入力端子数を設定する値</param>
		/// <param name="inputConnection">入力端子番号を設定する値</param>
		/// <param name="inputType">入力タイプを設定する値</param>
		/// <param name="videoFreq">ビデオキャリア周波数を設定する値</param>
		/// <param name="audioFreq">オーディオキャリア周波数を設定する値</param>
		/// <param name="audioMode">オーディオタイプを設定する値</param>
		/// <param name="audioAvailableMode">オーディオタイプを設定する値</param>
		/// <param name="tuningStep">チューニング周波数の間隔を設定する値</param>
		public TunerInformation(int channel, int channelMin, int channelMax, int countryCode, SignalStrength signalStrength, int numInputConnections, int inputConnection, TunerInputType inputType, int videoFreq, int audioFreq, AudioMode audioMode, AudioMode audioAvailableMode, int tuningStep)
		{
			// Values are stored exactly as given; nothing checks that channel lies between
			// channelMin and channelMax.
			channel_ = channel;
			channelMin_ = channelMin;
			channelMax_ = channelMax;
			countryCode_ = countryCode;
			signalStrength_ = signalStrength;
			numInputConnections_ = numInputConnections;
			inputConnection_ = inputConnection;
			inputType_ = inputType;
			videoFreq_ = videoFreq;
			audioFreq_ = audioFreq;
			audioMode_ = audioMode;
			audioAvailableMode_= audioAvailableMode;
			tuningStep_ = tuningStep;
		} //コンストラクタ 
		/// <summary>
		/// Constructor where it contains an internal technology initialized to the zero value
		/// </summary>
		public TunerInformation()
		{
			channel_ = 0;
			channelMin_ = 0;
			channelMax_ = 0;
			countryCode_ = 0;
			// The zeroed state uses explicit enum members: Unknown strength, Cable input and
			// Monoral audio.
			signalStrength_ = SignalStrength.Unknown;
			numInputConnections_ = 0;
			inputConnection_ = 0;
			inputType_ = TunerInputType.Cable;
			videoFreq_ = 0;
			audioFreq_ = 0;
			audioMode_ = AudioMode.Monoral;
			audioAvailableMode_ = AudioMode.Monoral;
			tuningStep_ = 0;
		}
		/// <summary>
		/// A dynamic assignment, the assignment of the target value
		/// </summary>
		/// <param name="info">The value of the substitution destination. More strictly, the value held by the classes</param>
		public virtual TunerInformation Assign(TunerInformation info)
		{
			// Reference check; self-assignment is skipped, and a null argument throws.
			if(this != info)
			{
				// Every field is copied. These are all value types, so the two instances stay
				// independent afterwards.
				channel_ = info.channel_;
				channelMin_ = info.channelMin_;
				channelMax_ = info.channelMax_;
				countryCode_ = info.countryCode_;
				signalStrength_ = info.signalStrength_;
				numInputConnections_ = info.numInputConnections_;
				inputConnection_ = info.inputConnection_;
				inputType_ = info.inputType_;
				videoFreq_ = info.videoFreq_;
				audioFreq_ = info.audioFreq_;
				audioMode_ = info.audioMode_;
				audioAvailableMode_ = info.audioAvailableMode_;
				tuningStep_ = info.tuningStep_;
			}

			return(this);
		} // Assign
	} // CppRascal.TunerInformation
} // CppRascal
