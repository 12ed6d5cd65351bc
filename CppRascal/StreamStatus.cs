using System;

namespace CppRascal
{//use $5.3.2 "ソース" の状態遷移を取る
	/// <summary>
	/// ソースのストリーム状態を保持する管理型
	/// </summary>
	public class StreamStatus
	{
		/// <summary>
		/// ストリーム状態。
		/// </summary>
		public Enum type_ = StreamStatusType.Stop;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="nativeInfo">Reference type structure initial values of the body ソースのストリーム状態への参照</param>
		internal unsafe StreamStatus(ESTREAM_STATUS* nativeInfo)
		{ 
			// type_ is declared as Enum, so the value is boxed, and readers must cast back to
			// StreamStatusType.
			type_ = (StreamStatusType)(*(int *)nativeInfo);
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public StreamStatus()
		{
		}

		/// <summary>
		/// 動的な代入、代入対象の値
		/// </summary>
		/// <param name="info">代入先の値。もっと厳密に言うと、クラスが保有する値</param>
		internal virtual StreamStatus Assign(StreamStatus info)
		{
			if(this != info)
			{
				// Copies the boxed enum reference; since boxed enums are immutable, sharing it is
				// harmless.
				type_ = info.type_;
			}

			return(this);
		} // Assign
	} // CppRascal.StreamStatus
} // CppRascal
