using System;
namespace CppRascal
{
	/// <summary>
	/// COPPの状態に関する値
	/// </summary>
	public class CoppStatus {
		//CoppStatus
		/// <summary>
		/// Whether COPP is started. true - protection functions COPP started. false - protection functions COPP not yet started
		/// </summary>
		public bool isStarted_;
		/// <summary>
		/// Status of the HDCP external connection. If it is not started COPP also undetermined value
		/// </summary>
		public HdcpLinkStatus hdcpLinkStatus_;
		/// <summary>
		/// 現在の出力バスタイプ
		/// </summary>
		public CurrentOutputBusType outputBusType_;
		/// <summary>
		/// グラフィック バスタイプ
		/// </summary>
		public GraphicBusType graphicBusType_;
		/// <summary>
		/// 現在の保護モード。
		/// </summary>
		public UtilizableProtect protectType_;
		/// <summary>
		/// Current ACP level
		/// </summary>
		public AcpLevel acpLevel_;
		/// <summary>
		/// Current CGMS level
		/// </summary>
		public CgmsLevel cgmsLevel_;
		/// <summary>
		/// 現在のHDCPレベル。
		/// </summary>
		public HdcpLevel hdcpLevel_;
		/// <summary>
		/// In the HDCP state flags this value
		/// </summary>
		public HdcpFlag hdcpFlag_;
		/// <summary>
		/// HDCP key
		/// </summary>
		public System.Guid guHDCPKey;

		/// <summary>
		/// A dynamic assignment
		/// </summary>
		/// <param name="info">The assignment source value</param>
		internal virtual CoppStatus Assign(CoppStatus info) {
			// Reference check; a null argument throws.
			if (this != info)
			{
				isStarted_ = info.isStarted_;
				hdcpLinkStatus_ = info.hdcpLinkStatus_;
				outputBusType_ = info.outputBusType_;
				graphicBusType_ = info.graphicBusType_;
				protectType_ = info.protectType_;
				acpLevel_ = info.acpLevel_;
				cgmsLevel_ = info.cgmsLevel_;
				hdcpLevel_ = info.hdcpLevel_;
				hdcpFlag_ = info.hdcpFlag_;
				guHDCPKey = info.guHDCPKey;
			}
			return this;
		}
	};
} // CppRascal
