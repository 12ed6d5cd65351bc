/*
 * Holds output volume, balance and channel type. The default constructor gives 0, 0 and LR, and
 * Assign copies all three from another instance.
 */
namespace CppRascal
{
    // 音量情報内クラス
    public class OutputAudioInformation
    {
	    public int volume_;
	    public int balance_;
	    public AudioChannelType channelType_;

	    public OutputAudioInformation(){
		    volume_ = 0;
		    balance_ = 0;
		    channelType_ = AudioChannelType.LR;
	    }
	    public OutputAudioInformation(int volume, int balance, AudioChannelType channelType){
		    volume_ = volume;
		    balance_ = balance;
		    channelType_ = channelType;
	    }
	    // 代入演算子
	    public virtual OutputAudioInformation Assign(OutputAudioInformation info){
		    // A null argument fails this check and then throws NullReferenceException on the first
		    // field read.
		    if( this == info ) return this;
		    volume_ = info.volume_;
		    balance_ = info.balance_;
		    channelType_ = info.channelType_;
		    return this;
	    }
    }
}
