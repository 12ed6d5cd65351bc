using System.Runtime.InteropServices;

namespace CppRascal
{
	/// <summary>
	/// アッテネータの動作状態を保持する管理クラス
	/// </summary>
	public class AttenuatorInfo
	{
		/// <summary>
		/// True if attenuator is used on the current recording setting.
		/// </summary>
		public bool isInOperation_;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="isInOperation">class member initial value</param>
		public AttenuatorInfo([MarshalAs(UnmanagedType.U1)]bool isInOperation)
		{ //コンストラクタ
			// Marshalled as a single byte to match native BOOL.
			isInOperation_ = isInOperation;
		}

		/// <summary>
		/// Constructor where it contains an internal technology initialized to the zero value
		/// </summary>
		public AttenuatorInfo()
		{ 
			isInOperation_ = false;
		}

		/// <summary>
		/// Implicit cast operator
		/// </summary>
		/// <param name="info">Cast target value</param>
		/// <return>The success of the value</return>
		[return: MarshalAs(UnmanagedType.U1)]
		public static implicit operator bool(AttenuatorInfo info)
		{ 
			// Dereferences info, so converting null throws.
			return info.isInOperation_; 
		}

		/// <summary>
		/// A dynamic assignment, the assignment of the target value
		/// </summary>
		/// <param name="info">The value of the substitution destination. More strictly, the value held by the classes</param>
		/// <return>このインスタンス</return>
		internal virtual AttenuatorInfo Assign(AttenuatorInfo info)
		{
			// Unlike the other Assign methods there is no self-check; assigning from the same
			// instance is harmless because only one bool is copied.
			bool isInOperation = info.isInOperation_; //同期を取る
			if(isInOperation_ != isInOperation)
			{ //動作中
				isInOperation_ = isInOperation;
			}
			
			return(this);
		} //AttenuatorInfo Assign (AttenuatorInfo info)
	} // CppRascal.AttenuatorInfo
} // CppRascal
