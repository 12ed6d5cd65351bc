using System;

namespace CppRascal
{
	/// <summary>
	/// 物理的な入力端子の情報を保持する型
	/// </summary>
	public class SelectorInformation
	{
		/// <summary>
		/// Terminal number of the physical input device, index 0 origin
		/// </summary>
		public int index_;
		/// <summary>
		/// Input type of the physical input device
		/// </summary>
		public ConnectorType connectorType_;
		/// <summary>
		/// true - the physical input device is currently active. false - the physical input device is currently inactive
		/// </summary>
		public bool routed_;
		/// <summary>
		/// true - mute on, false - mute off
		/// </summary>
		public bool mute_;
		/// <summary>
		/// Name of the selected input pin.
		/// </summary>
		public string inputPinName_;

		/// <summary>
		/// 多重定義  ネイティブ依存でインスタンスを作成するコンストラクタ。
		/// </summary>
		/// <param name="connectorType">物理的な入力デバイスの種類</param>
		public unsafe SelectorInformation(SPHYSICAL_CONNECTOR_TYPE* connectorType) {
			// Layout: index at 0, connector type at 4, routed byte at 8, mute byte at 9, pin name
			// from 10.
			index_ = *(int *)((IntPtr)connectorType);
			// Any nonzero byte is treated as true.
			routed_ = (*(byte *)((IntPtr)connectorType + 8)) == 0 ? false : true; 
			mute_ = (*(byte *)((IntPtr)connectorType + 9)) == 0 ? false : true;
			// Only native codes 1 to 3 are mapped; any other code becomes Unknown.
			switch(*(int *)((IntPtr)connectorType + sizeof(int)))
			{
				case 1: //チューナー
					connectorType_ = ConnectorType.Tuner;
					break;
				case 2: //コンポジット
					connectorType_ = ConnectorType.Composite;
					break;
				case 3: //S端子
					connectorType_ = ConnectorType.SVideo;
					break;
				default:
					connectorType_ = ConnectorType.Unknown;
					break;
			} //switch
			// The pin name is read as a null-terminated 8-bit string starting at offset 10.
			inputPinName_ = new string((sbyte *)((IntPtr)connectorType + 10));
		} //Constructor
	} // CppRascal.SelectorInformation
} // CppRascal
