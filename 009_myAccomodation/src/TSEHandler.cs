/*
 * Wraps one signing device reached through WormAccess on a removable drive, and turns its
 * operations into bool results plus a stored error code and message that getLastError reads back.
 * doInit must run first: it opens the device and calls updateState, which derives bInited and
 * isReadOnly from the device's Info flags, and most other methods check bInited or a non-null
 * myWorm before acting. Setup and the time and admin operations log in with the fixed credential
 * byte arrays held in fields. Receipts go through startTransaction, updateTransaction and
 * finishTransaction, which all run through doTransaction. These calls share the open transaction
 * number and flag, and on finishing doTransaction stores a QR code and a transaction data record
 * for later retrieval.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using myAccomodation;

namespace myAccomodation
{
	public class TSEHandler
	{
		/// <summary>
		/// Credential byte arrays passed to Login and TseSetup; they are fixed at construction and
		/// the setter methods do not change them.
		/// </summary>
		private readonly byte[] adminPuk = Encoding.ASCII.GetBytes("<ADMIN_PUK>");
		private readonly byte[] adminPin = Encoding.ASCII.GetBytes("<ADMIN_PIN>");
		private readonly byte[] timeAdminPin = Encoding.ASCII.GetBytes("<TIME_ADMIN_PIN>");
		private readonly byte[] credentialSeed = Encoding.ASCII.GetBytes("<CREDENTIAL_SEED>");

		/// <summary>
		/// Stays null until doInit creates it, so members that use it directly must not be called
		/// before a successful doInit.
		/// </summary>
		private WormAccess myWorm;

		private List<WormEntry> list;

		private uint numberofBlocks = 0;

		bool bDecommssionable;
		/// <summary>
		/// Number and log time of the open transaction, valid only while bTransactionStarted is
		/// true; the finish step still reads them to build its results.
		/// </summary>
		private ulong startedTransactionNumber;
		private ulong startedTransactionTime;
		private bool bTransactionStarted = false;
		string CLIENT_ID;
		/// <summary>
		/// Recomputed by each updateState call; it becomes true only when the device reports itself
		/// decommissioned.
		/// </summary>
		public bool isReadOnly = false;
		public bool bInited = false;
		/// <summary>
		/// Milliseconds the last successful doTransaction call took, including any QR generation.
		/// </summary>
		long m_lngTransactionTime;
		string m_sLastError = "";
		int m_dLastErrorCode = TSEConstants.ERROR_OK;
		char m_driveletter;

		/// <summary>
		/// Algorithm and time format labels copied verbatim into both the QR text and the
		/// transaction data record.
		/// </summary>
		string m_sAlg = "ecdsa-plain-SHA384";
		string m_sTimeFormat = "unixTime";
		Bitmap m_lastQRCode = null;
		TseTransaktionDatenStruct m_lastTSETransDaten = null;

		Hashtable htErrors;

		/// <summary>
		/// Only stores the drive letter and loads the error text table; no device access happens
		/// until doInit.
		/// </summary>
		public TSEHandler(char d, string pin)
		{
			m_driveletter = d;
			htErrors = TSEConstants.initErrorTable();
		}

		public WormAccess getWorm()
		{
			return myWorm;
		}

		public void setTimePIN(string v)
		{
		}

		public void setAdminPIN(string v)
		{
		}

		public void setAdminPUK(string v)
		{
		}

		public void setCredential(string v)
		{
		}

		public bool hasValidTime()
		{
			return myWorm.Info().HasValidTime();
		}

		public long getTransactionTime()
		{
			return m_lngTransactionTime;
		}

		public ulong getTransactionNumber()
		{
			return startedTransactionNumber;
		}

		/// <summary>
		/// Scans removable, ready drives and returns the letter of the first one whose volume label
		/// matches exactly, or '0' when none does. An IOException while reading a label skips that
		/// drive, while any other exception ends the scan.
		/// </summary>
		public static char getUSBLaufwerk()
		{
			char ret = '0';

			try
			{
				DriveInfo[] allDrives = DriveInfo.GetDrives();

				foreach (DriveInfo d in allDrives)
				{
                    if (d.DriveType == DriveType.Removable && d.IsReady)
                    {
                        try
                        {
                            if (d.VolumeLabel.Equals("SWISSBIT"))
                            {
                                ret = d.Name[0];
                                break;
                            }
                        }
                        catch (IOException)
                        {
                            //nothing to do - go further
                        }
                    }
                }
            }
			catch (System.Exception)
			{
			}
			return ret;
		}

		public string getVersion()
		{
			string version = "";
			// Any exception from the version call is reported as a missing DLL, whatever its real
			// cause.
			try
			{
				version = "WormAPI v" + myAccomodation.WormAccess.Version();
			}
			catch (Exception)
			{
				version = "WormAPI DLL not found!";
			}
			return version;
		}

		public void initLastQRCode()
		{
			m_lastQRCode = null;
		}

		public Bitmap getLastQRCode()
		{
			return m_lastQRCode;
		}

		public TseTransaktionDatenStruct getLastTransData()
		{
			return m_lastTSETransDaten;
		}

		public void setLastQRCode(Bitmap b)
		{
			m_lastQRCode = b;
		}

		public string getLastError()
		{
			// Only non-negative codes that have an entry in the table return the table text.
			// Negative codes and codes missing from the table fall back to the stored message.
			if (m_dLastErrorCode >= 0)
			{
				if (htErrors != null && htErrors.ContainsKey(m_dLastErrorCode))
				{
					return (string)htErrors[m_dLastErrorCode];
				}
			}
			return m_sLastError;
		}

		public bool doInit(string sClientID)
		{
			CLIENT_ID = sClientID;
			bool ret = true;
			// Releases any earlier device instance before opening a new one, and drops the cached
			// entry list.
			if (myWorm != null)
			{
				myWorm.Dispose();
				myWorm = null;
			}
			list = null;

			try
			{
				myWorm = new WormAccess(m_driveletter);
				bInited = true;
				m_dLastErrorCode = TSEConstants.ERROR_OK;
				m_sLastError = "OK";
			}
			catch (System.Exception e)
			{
				m_dLastErrorCode = TSEConstants.ERROR_EXCEPTION;
				m_sLastError = e.Message;
				ret = false;
			}

			// On failure myWorm is null, so updateState does nothing and ERROR_EXCEPTION remains.
			// On success updateState can clear bInited again if the device is decommissioned or
			// not yet set up.
			updateState();
			return ret;
		}
        public bool isActive()
        {
            return myWorm.Info().IsErsInterfaceActive();
        }
        public bool isInitialized()
        {
            return myWorm.Info().IsInitialized();
        }

        public bool isTransactionable()
        {
            // isReadOnly reflects the last updateState call, while the other two conditions query
            // the device live.
            return (!isReadOnly &&
                isActive() &&
                myWorm.Info().HasValidTime());
        }

		public bool doSelfTest(string sClientID)
		{
			bool ret = true;
			// Initializes lazily with the given client id. If that fails, no self-test is
			// attempted and doInit's error stays in place.
			if (!bInited)
			{
				ret = doInit(sClientID);
			}
			if (ret == true)
			{
				try
				{
					myWorm.TseRunSelfTest(sClientID);
				}
				catch (System.Exception e)
				{
					m_dLastErrorCode = TSEConstants.ERROR_EXCEPTION;
					m_sLastError = e.Message;
					ret = false;
				}
			}
			return ret;
		}

		/// <summary>
		/// Seconds since the Unix epoch. The cast truncates, so 12.9 elapsed seconds becomes 12.
		/// </summary>
		private ulong now()
		{
			DateTime n = DateTime.UtcNow;
			DateTime s = new DateTime(1970, 1, 1);
			TimeSpan t = n.Subtract(s);
			return (ulong)t.TotalSeconds;
		}

		public bool setTime()
		{
			bool ret = false;
			if (bInited)
			{
				try
				{
					// The time admin login must come before SetTime. updateState runs only when
					// both calls succeed.
					myWorm.Login(WormAccess.WormUserId.TimeAdmin, timeAdminPin);
					myWorm.SetTime(now());
					ret = true;
					updateState();
				}
				catch (System.Exception e)
				{
					m_dLastErrorCode = TSEConstants.ERROR_EXCEPTION;
					m_sLastError = e.Message;
				}
			}
			return ret;
		}

		public bool doDecommsion()
		{
			bool ret = false;
			if (bInited)
			{
				try
				{
					// Logs in as admin and sets the clock before decommissioning. The following
					// updateState then sees the decommissioned flag, so isReadOnly becomes true
					// and bInited false.
					myWorm.Login(WormAccess.WormUserId.Admin, adminPin);
					myWorm.SetTime(now());
					myWorm.TseDecommission();
					ret = true;
					updateState();
				}
				catch (System.Exception e)
				{
					m_dLastErrorCode = TSEConstants.ERROR_EXCEPTION;
					m_sLastError = e.Message;
				}
			}
			return ret;
		}

		public bool doSetup()
		{
			bool ret = false;
			if (myWorm != null)
			{
                // CLIENT_ID comes from the last doInit call. When it is null the method returns
                // false without changing the stored error.
                if (CLIENT_ID != null)
                {
                    try
                    {
                        // Versuchen explizit einen vorherigen SelfTest durchzuführen.
                        try
                        {
                            myWorm.TseRunSelfTest(CLIENT_ID);
                        }
                        catch (System.Exception)
                        {
                            // Es soll ein Setup immer möglich sein können. 
                            // Deshalb soll eine Exception im (möglichen) Vorlaufschritt SelfTest ignoriert werden.
                        }
                        // Setup needs the credential seed and all three credentials at once. If it
                        // throws, the method returns before updateState runs.
                        myWorm.TseSetup(credentialSeed, adminPuk, adminPin, timeAdminPin, CLIENT_ID);
                        ret = true;
                    }
                    catch (System.Exception e)
                    {
                        m_dLastErrorCode = TSEConstants.ERROR_EXCEPTION;
                        m_sLastError = e.Message;
                        return false;
                    }

                    updateState();
                }
			}
			else {
                MessageBox.Show("Stick noch nicht initialisiert!", "Fehler",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);
            }
			return ret;
		}

		public bool doFactoryReset()
		{
			bool ret = false;
			if (myWorm != null)
			{
				try
				{
					// Needs only an opened device, not bInited, and performs no login first.
					myWorm.TseFactoryReset();
					ret = true;
				}
				catch (System.Exception e)
				{
					m_dLastErrorCode = TSEConstants.ERROR_EXCEPTION;
					m_sLastError = e.Message;
					return false;
				}

				updateState();
			}
			return ret;
		}

		public bool doSelfTest()
		{
			bool ret = false;
			if (bInited)
			{
				try
				{
					// Uses the client id stored by doInit instead of taking one as a parameter.
					myWorm.TseRunSelfTest(CLIENT_ID);
					ret = true;
					updateState();
				}
				catch (System.Exception e)
				{
					m_dLastErrorCode = TSEConstants.ERROR_EXCEPTION;
					m_sLastError = e.Message;
				}
			}
			return ret;
		}

		private void updateState()
		{
			if (myWorm != null)
			{
				isReadOnly = false;
				bool ers = myWorm.Info().IsErsInterfaceActive();
				// Decommissioned is checked first so it takes precedence over the uninitialized
				// state. bInited is only ever cleared here; setting it to true is left to doInit.
				if (myWorm.Info().IsDecommisioned())
				{
					isReadOnly = true;
					bInited = false;
					m_dLastErrorCode = TSEConstants.ERROR_INIT_STILLGELEGT;
					m_sLastError = "Stillgelegt";
					return;
				}
				if (!myWorm.Info().IsInitialized())
				{
					bInited = false;
					m_dLastErrorCode = TSEConstants.ERROR_INIT_NOETIG;
					m_sLastError = "Initialisierung nötig";
					return;
				}
				// Recorded only for an initialized, active device, because both earlier branches
				// return before reaching it.
				bDecommssionable = ers;
				m_dLastErrorCode = TSEConstants.ERROR_OK;
				m_sLastError = "OK";
			}
		}

		public void exportWormStore()
		{
			List<WormEntry> exports = myWorm.exportWormStore();
			foreach (WormEntry w in exports)
			{
				byte[] processData = w.ProcessData;
				byte[] log = w.LogMessage;
				bool system = w.IsSystemLog;
			}
		}

		public bool startTransaction(string sData)
		{
			bool ret = false;
			// When a transaction is already open, it is finished first and then a new one is
			// started. If finishing fails, the exception message is replaced by the
			// already-started error.
			if (!bTransactionStarted)
			{
				ret = doTransaction(0, sData);
			}
			else
			{
				ret = doTransaction(2, sData);
				if (ret)
				{
					ret = doTransaction(0, sData);
				}
				else
				{
					ret = false;
					m_dLastErrorCode = TSEConstants.ERROR_TRANSACTION_BEREITS_GESTARTET;
					m_sLastError = "Es wurde bereits eine Transaktion gestartet";
				}
			}
			return ret;
		}

		public bool updateTransaction(string sData)
		{
			bool ret = false;
			// Updating and finishing are both refused unless a start has succeeded and the
			// transaction has not been finished since.
			if (bTransactionStarted)
			{
				ret = doTransaction(1, sData);
			}
			else
			{
				ret = false;
				m_dLastErrorCode = TSEConstants.ERROR_TRANSACTION_NICHT_GESTARTET;
				m_sLastError = "Es muss zuerst eine Transaktion gestartet werden";
			}
			return ret;
		}

		public bool finishTransaction(string sData)
		{
			bool ret = false;
			if (bTransactionStarted)
			{
				ret = doTransaction(2, sData);
			}
			else
			{
				ret = false;
				m_dLastErrorCode = TSEConstants.ERROR_TRANSACTION_NICHT_GESTARTET;
				m_sLastError = "Es muss zuerst eine Transaktion gestartet werden";
			}
			return ret;
		}
		private bool doTransaction(int mode, string sData)
		{
			bool ret = true;
			if (myWorm != null)
			{
				Stopwatch stopwatch = Stopwatch.StartNew();
				
				try
				{

					byte[] processData = Util.StringToByteArray(sData);
					string processType = "Kassenbeleg-V1";
					switch (mode)
					{
						// setTime's result is ignored, so a failed clock update does not stop the
						// start, and a later success overwrites its error. After a successful
						// finish the flag is false, so the inner TransactionFinish is skipped when
						// startTransaction chains modes 2 and 0.
						case 0:
							setTime();
							if (bTransactionStarted)
							{
								myWorm.TransactionFinish(CLIENT_ID, startedTransactionNumber,
										processData, processType);
							}
							WormTransactionResponse wormTransactionResponse = myWorm
									.TransactionStart(CLIENT_ID, processData, processType);
							startedTransactionNumber = wormTransactionResponse
									.TransactionNumber();
							startedTransactionTime = wormTransactionResponse
									.TransactionLogTime();
							bTransactionStarted = true;
							break;
						case 1:
							myWorm.TransactionUpdate(CLIENT_ID, startedTransactionNumber,
									processData, processType);
							break;
						case 2:
							WormTransactionResponse finishResponse = myWorm
									.TransactionFinish(CLIENT_ID, startedTransactionNumber,
											processData, processType);
							// The flag is cleared before the QR and data record are built. If
							// either throws, the method returns false, yet the device transaction
							// is already closed.
							bTransactionStarted = false;
							m_lastQRCode = createQRCode(CLIENT_ID, startedTransactionNumber, processData, processType,
									finishResponse.TransactionSignatureCounter(), finishResponse.TransactionLogTime(),
									finishResponse.Signature(), finishResponse.SerialNumber(), myWorm.Info().getPublicKey());
							// Device log times are Unix seconds, converted here to UTC. The
							// strings use the current culture's short date and long time formats.
							DateTime start = DateTimeOffset.FromUnixTimeSeconds((long)startedTransactionTime).UtcDateTime;
							DateTime end = DateTimeOffset.FromUnixTimeSeconds((long)finishResponse.TransactionLogTime()).UtcDateTime;
							m_lastTSETransDaten = new TseTransaktionDatenStruct(start.ToShortDateString() + " " + start.ToLongTimeString(), end.ToShortDateString() + " " + end.ToLongTimeString(),
								startedTransactionNumber, finishResponse.Signature(), CLIENT_ID, finishResponse.TransactionSignatureCounter(),
								finishResponse.SerialNumber(), m_sAlg, m_sTimeFormat, myWorm.Info().getPublicKey(), sData);
							break;
						default:
							throw new System.ArgumentException("Unknown mode: " + mode);
					}

				}
				catch (System.Exception e)
				{
					// Any failure returns false and leaves m_lngTransactionTime unchanged. The
					// finally block still stops the stopwatch.
					m_dLastErrorCode = TSEConstants.ERROR_EXCEPTION;
					m_sLastError = e.Message;
					return false;
				}
				finally
				{
					stopwatch.Stop();
				}
				m_dLastErrorCode = TSEConstants.ERROR_OK;
				m_sLastError = "OK";
				m_lngTransactionTime = stopwatch.ElapsedMilliseconds;
				
			}
			else
			{
				m_dLastErrorCode = TSEConstants.ERROR_EXCEPTION;
				m_sLastError = "Kein Stick, oder Stick nicht ansprechbar!";
				ret = false;
			}
			return ret;
		}
		/// <summary>
		/// Renders fixed sample text as a 200 pixel QR code with the highest error correction
		/// level. The transaction path does not call this overload.
		/// </summary>
		public Bitmap createQRCode()
		{
			int width = 200; // width of the Qr Code
			var barcodeWriter = new ZXing.BarcodeWriter();
			var encodingOptions = new ZXing.Common.EncodingOptions
			{
				Width = width,
				Height = width,
				Margin = 0,
				PureBarcode = false
			};

			encodingOptions.Hints.Add(ZXing.EncodeHintType.ERROR_CORRECTION, ZXing.QrCode.Internal.ErrorCorrectionLevel.H);
			barcodeWriter.Renderer = new ZXing.Rendering.BitmapRenderer();
			barcodeWriter.Options = encodingOptions;
			barcodeWriter.Format = ZXing.BarcodeFormat.QR_CODE;
			return barcodeWriter.Write("Test QRCode öalskdgj aösldgkj asdöglkjas döglkajs dgölkasjd gölaskdjg öasldkgj aösldkgj asödlkgj asödlgkjasd öglkjasd öglkasj gölksadj gölaskdjg öasldkgj asökgj adsg aöldgkj aösldgkj aösldgkj asöldgkj asödgklj asödlkgj asödlgkj asödlgkj aödlgkja sdölgkj asdölgkj saödlkgj asöldgkj asödglkj asödlgkj asdöglkja sdöglkjsa dgökljsa dgölkasj dgölkasjd g");
		}

		/// <summary>
		/// Builds twelve semicolon-separated fields, with no trailing semicolon, and renders them
		/// as a 250 pixel QR code. The client id comes from CLIENT_ID and the start time from
		/// startedTransactionTime, both fields. For transaction number 42 with signature counter 7,
		/// the middle of the text reads ";42;7;" followed by the two timestamps.
		/// </summary>
		public Bitmap createQRCode(string clientId, ulong transactionNumber, byte[] processData, string processType, 
			ulong signatureCounter, ulong endTime, string signature, string serialNumber, string publicKey)
		{
			string Lines = Util.ByteArrayToString(processData);
			int width = 250; // width of the Qr Code
			var barcodeWriter = new ZXing.BarcodeWriter();
			var encodingOptions = new ZXing.Common.EncodingOptions
			{
				Width = width,
				Height = width,
				Margin = 0,
				PureBarcode = false
			};

            encodingOptions.Hints.Add(ZXing.EncodeHintType.ERROR_CORRECTION, ZXing.QrCode.Internal.ErrorCorrectionLevel.H);
			barcodeWriter.Renderer = new ZXing.Rendering.BitmapRenderer();
			barcodeWriter.Options = encodingOptions;
			barcodeWriter.Format = ZXing.BarcodeFormat.QR_CODE;
			
			DateTime start = DateTimeOffset.FromUnixTimeSeconds((long)startedTransactionTime).UtcDateTime;
			DateTime end = DateTimeOffset.FromUnixTimeSeconds((long)endTime).UtcDateTime;
			StringBuilder dwqr = new StringBuilder();
			dwqr.Append("V0;");
			dwqr.Append(CLIENT_ID).Append(";");
			dwqr.Append(processType).Append(";");
			dwqr.Append(Lines).Append(";");
			dwqr.AppendFormat("{0};",transactionNumber);
			dwqr.AppendFormat("{0};",signatureCounter);
			// Timestamps are written as year-month-day T hours:minutes:seconds.milliseconds Z in
			// UTC. Because they come from whole Unix seconds, the millisecond part is always 000.
			dwqr.AppendFormat("{0:0000}-{1:00}-{2:00}T{3:00}:{4:00}:{5:00}.{6:000}Z;", start.Year, start.Month, start.Day,
				start.Hour, start.Minute, start.Second, start.Millisecond);
			dwqr.AppendFormat("{0:0000}-{1:00}-{2:00}T{3:00}:{4:00}:{5:00}.{6:000}Z;", end.Year, end.Month, end.Day,
				end.Hour, end.Minute, end.Second, end.Millisecond);
			dwqr.Append(m_sAlg).Append(";");
			dwqr.Append(m_sTimeFormat).Append(";");
			dwqr.Append(signature).Append(";");
			// The public key is the last field, so the text ends without a separator.
			dwqr.Append(publicKey);
			return barcodeWriter.Write(dwqr.ToString());
		}
	}
}
