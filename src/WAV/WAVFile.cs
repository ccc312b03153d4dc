using System;
using System.IO;
using System.Text;

namespace WAV
{
		/// <summary>
		/// Reads a PCM WAV file: Open parses the RIFF header and the "fmt " chunk and leaves the
		/// file positioned at the first sample of the "data" chunk, from which GetNextSampleAs8Bit
		/// reads one sample (one channel) at a time.
		/// </summary>
		public class WAVFile
		{
				public enum WAVFileMode
				{
						READ,
						READ_WRITE
				}

				#region Variables

				private FileStream mFileStream;
				private BinaryReader mReader;
				private short mNumChannels;
				private short mBitsPerSample;
				private int mDataSizeBytes;

				#endregion

				#region Methods

				/// <summary>
				/// Opens a WAV file and reads its header. Files that are not RIFF/WAVE, not PCM, or
				/// not 8 or 16 bits per sample are rejected with a WAVFileException.
				/// </summary>
				public void Open(string pFilename, WAVFileMode pMode)
				{
						Close();
						FileAccess access = (pMode == WAVFileMode.READ) ? FileAccess.Read : FileAccess.ReadWrite;
						mFileStream = new FileStream(pFilename, FileMode.Open, access, FileShare.Read);
						mReader = new BinaryReader(mFileStream, Encoding.ASCII);
						try
						{
								if (ReadTag() != "RIFF")
										throw new WAVFileReadException(pFilename + " is not a RIFF file", "WAVFile.Open()");
								mReader.ReadInt32();
								if (ReadTag() != "WAVE")
										throw new WAVFileReadException(pFilename + " is not a WAVE file", "WAVFile.Open()");
								bool fmtFound = false;
								while (true)
								{
										string tag = ReadTag();
										int size = mReader.ReadInt32();
										if (tag == "fmt ")
										{
												short format = mReader.ReadInt16();
												mNumChannels = mReader.ReadInt16();
												mReader.ReadInt32();
												mReader.ReadInt32();
												mReader.ReadInt16();
												mBitsPerSample = mReader.ReadInt16();
												if (format != 1)
														throw new WAVFileReadException(pFilename + " is not PCM encoded", "WAVFile.Open()");
												if (mBitsPerSample != 8 && mBitsPerSample != 16)
														throw new WAVFileBitsPerSampleException(pFilename + " has an unsupported sample size", "WAVFile.Open()", mBitsPerSample);
												mFileStream.Seek(size - 16 + (size & 1), SeekOrigin.Current);
												fmtFound = true;
										}
										else if (tag == "data")
										{
												if (!fmtFound)
														throw new WAVFileReadException(pFilename + " has no format chunk", "WAVFile.Open()");
												mDataSizeBytes = size;
												break;
										}
										else
										{
												mFileStream.Seek(size + (size & 1), SeekOrigin.Current);
										}
								}
						}
						catch (EndOfStreamException)
						{
								Close();
								throw new WAVFileReadException(pFilename + " has no data chunk", "WAVFile.Open()");
						}
						catch
						{
								Close();
								throw;
						}
				} // End of Open()

				/// <summary>
				/// Closes the file. Calling it again, or on a file never opened, does nothing.
				/// </summary>
				public void Close()
				{
						if (mReader != null)
								mReader.Close();
						mReader = null;
						mFileStream = null;
				} // End of Close()

				/// <summary>
				/// Returns the next sample as 8-bit unsigned PCM (128 = silence). A 16-bit sample
				/// keeps its high byte.
				/// </summary>
				public byte GetNextSampleAs8Bit()
				{
						if (mReader == null)
								throw new WAVFileIOException("The file is not open", "WAVFile.GetNextSampleAs8Bit()");
						if (mBitsPerSample == 8)
								return mReader.ReadByte();
						return (byte)((mReader.ReadInt16() >> 8) + 128);
				} // End of GetNextSampleAs8Bit()

				#endregion

				#region Accessor Methods

				public short NumChannels
				{
						get { return mNumChannels; }
				}

				/// <summary>Bytes of one sample of one channel.</summary>
				public short BytesPerSample
				{
						get { return (short)(mBitsPerSample / 8); }
				}

				/// <summary>Size of the sample data (the "data" chunk) in bytes.</summary>
				public int DataSizeBytes
				{
						get { return mDataSizeBytes; }
				}

				#endregion

				private string ReadTag()
				{
						return Encoding.ASCII.GetString(mReader.ReadBytes(4));
				} // End of ReadTag()
		} // End of WAVFile
// End of namespace WAV
}
