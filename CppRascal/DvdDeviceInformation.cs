/*
 * Takes a snapshot of one native drive record: numeric and enum fields are cast across, and the
 * two name buffers become managed strings.
 */
namespace CppRascal
{
    // function : DVD Device Information
    public class DvdDeviceInformation
    {
	    public int driveId_;
	    public DriveStatus driveStatus_;
	    public sbyte driveLetter_;
	    public string venderName_;
	    public string deviceName_;
	    public DiscMediumType mediumType_;
	    public DiscMediumStatus mediumStatus_;

	    unsafe public DvdDeviceInformation(SDVD_DEVICE_INFO *dvdDeviceInfo)
	    {
		    driveId_ = dvdDeviceInfo->driveId;
		    driveStatus_ = (DriveStatus)dvdDeviceInfo->driveStatus;
		    driveLetter_ = dvdDeviceInfo->driveLetter;
		    mediumType_ = (DiscMediumType)dvdDeviceInfo->mediaType;
		    mediumStatus_ = (DiscMediumStatus)dvdDeviceInfo->mediaStatus;
		    // new string(sbyte*) reads up to the first zero byte, so each native name buffer must
		    // be zero-terminated.
		    venderName_ = new string( dvdDeviceInfo->venderName );
		    deviceName_ = new string( dvdDeviceInfo->deviceName );
	    }
    }
}
