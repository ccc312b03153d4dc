/*
 * Defines the exceptions for WAV file handling. The base WAVFileException records the name of the
 * method that threw. Its subclasses either mark the kind of failure (merge, read, write or I/O) or
 * also carry the rejected bits-per-sample or sample-rate value. All of these types are internal,
 * so only code in the same assembly can throw or catch them.
 */
#region Using directives

using System;
using System.IO;

#endregion

namespace WAV
{
		#region WAV File Exceptions

		/// <summary>
		/// Catching this base type handles every WAV exception declared below.
		/// </summary>
		internal class WAVFileException : Exception
		{
				#region Variables

				private string mThrowingMethodName;

				#endregion
				
				#region Methods
				
				/// <summary>
				/// The message goes to Exception.Message. The method name is stored separately so
				/// handlers can report where the error arose without parsing the message.
				/// </summary>
				public WAVFileException(string pErrorMessage, string pThrowingMethodName) : base(pErrorMessage)
				{
						mThrowingMethodName = pThrowingMethodName;
				} // End of WAVFileException()

				#endregion

				#region Accessor Methods

				public string ThrowingMethodName
				{
						get
						{
								return mThrowingMethodName;
						} // End of get
				} // End of ThrowingMethodName()

				#endregion

		} // End of WAVFileException

		/// <summary>
		/// This and the next three subclasses add no data; they differ only by type, so a caller
		/// can catch each category on its own.
		/// </summary>
		internal class WAVFileAudioMergeException : WAVFileException
		{
				public WAVFileAudioMergeException(string pErrorMessage, string pThrowingMethodName) : 
						base(pErrorMessage, pThrowingMethodName){}  
		} // End of WAVFileAudioMergeException

		internal class WAVFileReadException : WAVFileException
		{
				public WAVFileReadException(string pErrorMessage, string pThrowingMethodName) : 
						base(pErrorMessage, pThrowingMethodName){}  
		} // End of WAVFileReadException

		internal class WAVFileWriteException : WAVFileException
		{
				public WAVFileWriteException(string pErrorMessage, string pThrowingMethodName) : 
						base(pErrorMessage, pThrowingMethodName){}  
		} // End of WAVFileWriteException	
		
		internal class WAVFileIOException : WAVFileException
		{
				public WAVFileIOException(string pErrorMessage, string pThrowingMethodName) : 
						base(pErrorMessage, pThrowingMethodName){}  
		} // End of WAVFileIOException

		/// <summary>
		/// Adds the rejected bits-per-sample value, stored as a short, for handlers to report.
		/// </summary>
		internal class WAVFileBitsPerSampleException : WAVFileException
		{
				#region Variables

				private short mBitsPerSample;

				#endregion

				public WAVFileBitsPerSampleException(string pErrorMessage, string pThrowingMethodName, short pBitsPerSample) : 
						base(pErrorMessage, pThrowingMethodName){mBitsPerSample = pBitsPerSample;}  

				#region Accessor Methods

				public short BitsPerSample
				{
						get 
						{
								return mBitsPerSample;
						} // End of get
				} // End of BitsPerSample

				#endregion
		} // End of WAVFileBitsPerSampleException

		/// <summary>
		/// Adds the rejected sample rate, stored as an int, for handlers to report.
		/// </summary>
		internal class WAVFileSampleRateException : WAVFileException
		{
				#region Variables

				private int mSampleRate;

					#endregion
				public WAVFileSampleRateException(string pErrorMessage, string pThrowingMethodName, int pSampleRate) : 
						base(pErrorMessage, pThrowingMethodName){mSampleRate = pSampleRate;}  

				#region Accessor Methods

				public int SampleRate
				{
						get 
						{
								return mSampleRate;
						} // End of get
				} // End of SampleRate

				#endregion
		} // End of WAVFileSampleRateException

		#endregion
// End of namespace WAV
}
