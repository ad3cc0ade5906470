/*
 * Defines request and device types for authorization and contact confirmation, plus an upload
 * client that sends encrypted files to an upload server one at a time. Each upload call queues
 * encrypted UploadTask entries and calls ProcessNextFile. That method picks one entry, connects
 * and authenticates if needed, and drives it through StartFile, AddChunk and GetURL requests.
 * Every request goes through SendRequestAsync, which allows one outstanding request and waits on a
 * completion source that the receive handler fills. Complete responses are MAC-checked with the
 * upload token secret before the caller's task finishes, and error responses reset state by error
 * code and restart the queue.
 */
using CyraTor.Protocol;
using CyraTor.Protocol.Security;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Threading;
using CyraTor.Data.Providers;
using CyraTor.Infrastructure.Services;
using CyraTor.Extensions;
using CommonServiceLocator;
using Google.ProtocolBuffers;
using Org.BouncyCastle.Utilities;

namespace CyraTor.Protocol.Application
{
	#region Request responce

	public class AuthorizeRequest : TalkRequest<PBAuthorizeRequest>
	{
		public string PhoneNumber { get; set; }
		
		public string Pin { get; set; }

		public DeviceSettings Device { get; set; }

		/// <summary>
		/// Sets the message type and builds the device details up front, so each authorize request
		/// carries them.
		/// </summary>
		public AuthorizeRequest(IDeviceInfoProvider deviceInfo)
		{
			Type   = PBMessageType.AuthorizeRequest;
			Device = new DeviceSettings(deviceInfo);
		}
	}

	public class ConfirmContactRequest : ConfirmRequest
	{
		public PBContactType Type { get; set; }
	}

	public class ConfirmRequest
	{
		public string Contact { get; set; }

		public string Pin { get; set; }
	}

	public class GetPinToConfirmRequest
	{
		public string Contact { get; set; }

		public bool IsVoice { get; set; }
	}

	public class GetPinToConfirmContactRequest : GetPinToConfirmRequest
	{
		public PBContactType Type { get; set; }
	}

	#endregion

	#region Device settings

	public class DeviceSettings
	{
		public string DeviceId { get; private set; }

		public string DeviceName { get; private set; }

		public string DeviceType { get; private set; }

		public PBDeviceFamilyType DeviceFamily { get; private set; }

		public PBDeviceOSType DeviceOs { get; private set; }

		/// <summary>
		/// Only the id and name come from the provider; type, family and OS are fixed to laptop and
		/// Windows values whatever the device is.
		/// </summary>
		public DeviceSettings(IDeviceInfoProvider deviceInfo)
		{
			DeviceId     = deviceInfo.DeviceId;
			DeviceName   = deviceInfo.DeviceName;
			DeviceType   = "Laptop";
			DeviceFamily = PBDeviceFamilyType.Laptop;
			DeviceOs     = PBDeviceOSType.WindowsModern;
		}
	}

	#endregion

	public class GetPinToAuthorizeRequest : TalkRequest<PBGetPinToAuthorizeRequest>
	{
		public string PhoneNumber { get; set; }

		public string Locale { get; set; }

		public bool IsVoice { get; set; }

		public GetPinToAuthorizeRequest()
		{
			this.Type = PBMessageType.GetPinToAuthorizeRequest;
		}
	}

	/// <summary>
	/// One queued upload. RequestId is its key in UploadClient's queue, and UploadByteCount is the
	/// offset the server last reported as accepted. FileId is a random 16-byte GUID that is
	/// replaced when the upload is restarted.
	/// </summary>
	public class UploadTask
	{
		public TaskCompletionSource<object> TaskCompletionSource { get; set; }
		public ulong                        RequestId            { get; set; }
		public UPLRequest.Types.StartFile.Types.Type FileType    { get; set; }
		public ByteString                   FileId               { get; set; }
		public string                       FileName             { get; set; }
		public byte[]                       FileContent          { get; set; }
		public ulong                        UploadByteCount      { get; set; }
	}

	public class ResponseTask
	{
		public TaskCompletionSource<object> TaskCompletionSource { get; set; }
		public PBMessageType RequestType { get; set; }
		public Type ResponseType { get; set; }
		public Type ResponseBuilderType { get; set; }
	}

	public class UploadClient : ReliableNetworkClient
	{
		private class Token
		{
			public string Id { get; set; }
			public byte[] Secret { get; set; }
		}

		#region Fields

		/// <summary>
		/// _requestId is incremented before use, so queued ids start at 1. _currentRequestId is 0
		/// while no file is in progress, which is the idle test in ProcessNextFile.
		/// </summary>
		private ulong                                     _requestId;
		private ulong                                     _currentRequestId;
		/// <summary>
		/// Holds the reply for the single request in flight; a completed task means no request is
		/// outstanding.
		/// </summary>
		private TaskCompletionSource<UPLResponse>         _requestTcs;
		private ConcurrentDictionary<ulong, UploadTask>   _uploadDictionary = new ConcurrentDictionary<ulong, UploadTask>();
		/// <summary>
		/// Avatar images keyed by "LocalUri|ThumbLocalUri", kept until both the full image and the
		/// thumbnail have remote URLs.
		/// </summary>
		private ConcurrentDictionary<string, ATImage>     _imageDictionary  = new ConcurrentDictionary<string, ATImage>();
		private Token                                     _token;
		/// <summary>
		/// Called after a MAC mismatch so a new upload token can be obtained; GetToken then reloads
		/// it from settings.
		/// </summary>
		private Func<Task>                                _requestTokenAction;
		private bool                                      _isConnected;
		private CancellationToken                         _externalCancellationToken;

		#endregion

		#region Constructors

		internal UploadClient(Server server, Func<Task> requestTokenAction, CancellationToken cancellationToken) : base(server)
		{
			_requestId                 = 0;
			_isConnected               = false;
			_externalCancellationToken = cancellationToken;
			_requestTokenAction        = requestTokenAction;
			// Pre-completing the source marks the client idle, so the first SendRequestAsync call
			// is allowed to send.
			_requestTcs                = new TaskCompletionSource<UPLResponse>();
			_requestTcs.SetResult(UPLResponse.CreateBuilder().Build());

		}

		#endregion

		#region Public methods

		/// <summary>
		/// Queues the image and its thumbnail as two avatar uploads that share one completion
		/// source. ProcessCompleteResponse sets that source only once both remote URLs are known,
		/// so the await returns the image with both URLs filled.
		/// </summary>
		public async Task<ExecutionResult<ATImage>> UploadAvatarAsync(ATImage image, EncryptionKey encryptionKey)
		{
			var tcs = new TaskCompletionSource<object>();

			Logger.Debug("Add avatar to upload queue: path='{0}'", image.LocalUri);

			var securityService = ServiceLocator.Current.GetInstance<ISecurityService>();

			var uploadTask = new UploadTask
			{
				RequestId           = ++_requestId,
				FileType            = UPLRequest.Types.StartFile.Types.Type.AVATAR,
				FileName            = image.LocalUri,
				FileId              = ByteString.CopyFrom(System.Guid.NewGuid().ToByteArray()),
				FileContent         = securityService.Encrypt(image.Data.ToByteArray(), encryptionKey),
				TaskCompletionSource = tcs
			};
			_uploadDictionary.TryAdd(uploadTask.RequestId, uploadTask);

			var thumbUploadTask = new UploadTask
			{
				RequestId = ++_requestId,
				FileType = UPLRequest.Types.StartFile.Types.Type.AVATAR,
				FileName = image.ThumbLocalUri,
				FileId = ByteString.CopyFrom(System.Guid.NewGuid().ToByteArray()),
				FileContent = securityService.Encrypt(image.ThumbData.ToByteArray(), encryptionKey),
				TaskCompletionSource = tcs
			};
			_uploadDictionary.TryAdd(thumbUploadTask.RequestId, thumbUploadTask);
			// The key joins both local paths so a finished upload can find its image by either
			// one.
			_imageDictionary.TryAdd($"{image.LocalUri}|{image.ThumbLocalUri}", image);
			ProcessNextFile();
			return await tcs.Task as ExecutionResult<ATImage>;
		}
		

		/// <summary>
		/// Reads and size-checks the unencrypted file, then encrypts and queues it. An oversized
		/// file completes at once with ErrorTypes.Exception and is never queued. The cast of
		/// UploadFileType relies on both enums sharing numeric values.
		/// </summary>
		public async Task<ExecutionResult<string>> UploadFileAsync(UploadFileType type, string path, EncryptionKey encryptionKey)
		{
			var data = File.ReadAllBytes(path);
			var tcs  = new TaskCompletionSource<object>();
			if ((ulong)data.LongLength <= Limits.MaxUploadFileSize)
			{
				Logger.Debug("Add file to upload queue: type='{0}', path='{1}'", type, path);

				var securityService = ServiceLocator.Current.GetInstance<ISecurityService>();
				data = securityService.Encrypt(data, encryptionKey);

				var uploadTask = new UploadTask
				{
					RequestId            = ++_requestId,
					FileType             = (UPLRequest.Types.StartFile.Types.Type)type,
					FileName             = path,
					FileId               = ByteString.CopyFrom(System.Guid.NewGuid().ToByteArray()),
					FileContent          = data,
					TaskCompletionSource = tcs
				};
				_uploadDictionary.TryAdd(uploadTask.RequestId, uploadTask);
				ProcessNextFile();
			}
			else
			{
				var executionResult = new ExecutionResult<string>
				{
					Error = ErrorTypes.Exception
				};
				tcs.SetResult(executionResult);
			}
			return await tcs.Task as ExecutionResult<string>;
		}

		/// <summary>
		/// Loads the upload token id and secret from stored client settings on first use and caches
		/// them until a MAC mismatch clears the cache.
		/// </summary>
		private Token GetToken()
		{
			if (_token == null)
			{
				var storageService = ServiceLocator.Current.GetInstance<IStorageProvider>();
				var clientSettings = storageService.SettingsRepository.GetSettings<ATClientSettings, ATClientSettings.Builder>();
				_token = new Token { Id = clientSettings.UploadToken, Secret = clientSettings.UploadSecret.ToByteArray() };
			}
			return _token;
		}

		/// <summary>
		/// The receive handler is attached and receiving is started before authenticating, because
		/// the Auth reply arrives through OnDataReceivedHandler. A failed connect goes through the
		/// INTERNAL_ERROR path.
		/// </summary>
		private async Task ConnectAsync()
		{
			if (!_isConnected)
			{
				Logger.Debug("Uploader: connecting to upload server...");
				var result = await base.ConnectAsync(false);
				if (result.Success)
				{
					OnDataReceived += OnDataReceivedHandler;
					StartRecieve();
					await AuthenticateAsync();
				}
				else
				{
					ProcessErrorResponse(CreateErrorResponse());
				}
			}
		}

		/// <summary>
		/// Detaching the handler lets a later ConnectAsync attach it again without it being called
		/// twice per reply.
		/// </summary>
		public override async Task DisconnectAsync()
		{
			Logger.Debug("Uploader: disconnected from upload server");
			_isConnected    = false;
			OnDataReceived -= OnDataReceivedHandler;
			await base.DisconnectAsync();
		}

		#endregion

		#region Upload

		/// <summary>
		/// Starts a file only when none is in progress, taking whichever key the dictionary
		/// enumerates first; an empty queue closes the connection. If connecting or authenticating
		/// fails, the error path clears the current id and calls this method again.
		/// </summary>
		private async void ProcessNextFile()
		{
			if (_uploadDictionary.Count > 0)
			{
				if (_currentRequestId == 0)
				{
					_currentRequestId = _uploadDictionary.Keys.First();
					if (!_isConnected)
					{
						await ConnectAsync();
					}

					if (_isConnected)
					{
						await StartUploadAsync();
					}
				}
			}
			else
			{
				await DisconnectAsync();
			}
		}

		/// <summary>
		/// Sends the token id. Only an Auth reply marks the client connected; anything else goes to
		/// ProcessErrorResponse.
		/// </summary>
		private async Task AuthenticateAsync()
		{
			Logger.Debug("Uploader: send Auth request");
			var request = new UPLRequest.Builder
			{
				Auth = new UPLRequest.Types.Auth.Builder { TokenId = GetToken().Id }.Build()
			}.Build();
			var response = await SendRequestAsync(request);
			if (response.HasAuth)
			{
				_isConnected = true;
			}
			else
			{
				ProcessErrorResponse(response);
			}
		}

		private async Task StartUploadAsync()
		{
			var uploadTask = _uploadDictionary[_currentRequestId];

			// The MAC input is the type (4 bytes), FileId, total length (8 bytes) and offset (8
			// bytes), with the numbers big-endian. BitConverter gives host order, so they are
			// reversed on little-endian machines.
			var typeArray   = BitConverter.GetBytes((uint)uploadTask.FileType);
			var lenArray    = BitConverter.GetBytes((ulong)uploadTask.FileContent.Length);
			var offsetArray = BitConverter.GetBytes(uploadTask.UploadByteCount);
			if (BitConverter.IsLittleEndian)
			{
				Array.Reverse(typeArray);
				Array.Reverse(lenArray);
				Array.Reverse(offsetArray);
			}

			var macData = Arrays.ConcatenateAll(typeArray, uploadTask.FileId.ToByteArray(), lenArray, offsetArray);
			var request = new UPLRequest.Builder
			{
				StartFile = new UPLRequest.Types.StartFile.Builder
				{
					Type        = uploadTask.FileType,
					FileId      = uploadTask.FileId,
					TotalLength = (ulong)uploadTask.FileContent.Length,
					Offset      = uploadTask.UploadByteCount,
					Mac         = ByteString.CopyFrom(HmacSha256.Encode128(GetToken().Secret, macData))
				}.Build()
			}.Build();

			Logger.Debug("Uploader: send StartFile request: {0}", uploadTask.FileId.ToBase64());

			// A Partial reply says how much the server already has, so an upload can resume from a
			// nonzero offset. A Complete reply is stamped with this task's RequestId so the id
			// check in ProcessCompleteResponse passes.
			var response = await SendRequestAsync(request);
			if (response.HasPartial)
			{
				await ProcessPartialResponse(response.Partial);
			}
			else if (response.HasComplete)
			{
				ProcessCompleteResponse(response.Complete.ToBuilder().SetResponseId(uploadTask.RequestId).Build());
			}
			else
			{
				ProcessErrorResponse(response);
			}
		}

		private async Task AddChunkAsync()
		{
			var uploadTask = _uploadDictionary[_currentRequestId];

			// Sends at most 16 KiB from the accepted offset. For example, 40000 bytes at offset
			// 32768 gives an end of 49152, which is clipped to 40000, so the final chunk is 7232
			// bytes.
			var beginIndex = (int)uploadTask.UploadByteCount;
			var endIndex   = beginIndex + 16 * 1024;
			if (endIndex > uploadTask.FileContent.Length)
			{
				endIndex = uploadTask.FileContent.Length;
			}

			var content = Arrays.CopyOfRange(uploadTask.FileContent, beginIndex, endIndex);

			var offsetArray = BitConverter.GetBytes(uploadTask.UploadByteCount);
			if (BitConverter.IsLittleEndian)
			{
				Array.Reverse(offsetArray);
			}

			// The chunk MAC covers FileId, the big-endian offset and the chunk bytes.
			var macData = Arrays.ConcatenateAll(uploadTask.FileId.ToByteArray(), offsetArray, content);

			Logger.Debug("Uploader: send AddChunk request: {0}", uploadTask.FileId.ToBase64());

			var request = new UPLRequest.Builder
			{
				AddChunk = new UPLRequest.Types.AddChunk.Builder
				{
					Content = ByteString.CopyFrom(content),
					Mac     = ByteString.CopyFrom(HmacSha256.Encode128(GetToken().Secret, macData))
				}.Build()
			}.Build();
			var response = await SendRequestAsync(request);
			// Partial replies lead back here through ProcessPartialResponse, chunk by chunk, until
			// the server has accepted the whole file.
			if (response.HasPartial)
			{
				await ProcessPartialResponse(response.Partial);
			}
			else if (response.HasComplete)
			{
				ProcessCompleteResponse(response.Complete.ToBuilder().SetResponseId(uploadTask.RequestId).Build());
			}
			else
			{
				ProcessErrorResponse(response);
			}
		}

		private async Task GetUrlAsync()
		{
			var uploadTask = _uploadDictionary[_currentRequestId];

			Logger.Debug("Uploader: send GetURL request: {0}", uploadTask.FileId.ToBase64());

			var request = new UPLRequest.Builder
			{
				GetURL = new UPLRequest.Types.GetURL.Builder
				{
					RequestId = uploadTask.RequestId,
					FileId    = uploadTask.FileId
				}.Build()
			}.Build();
			var response = await SendRequestAsync(request);
			// Unlike the StartFile and AddChunk paths, the reply is used as the server sent it, so
			// its ResponseId must equal the current request id to be accepted.
			if (response.HasComplete)
			{
				ProcessCompleteResponse(response.Complete);
			}
			else
			{
				ProcessErrorResponse(response);
			}
		}

		/// <summary>
		/// Allows one outstanding request: if the previous reply has not arrived, an error response
		/// is returned without sending. Requests are framed as a varint32 length followed by the
		/// protobuf bytes. The returned task finishes when OnDataReceivedHandler sets the reply.
		/// </summary>
		private async Task<UPLResponse> SendRequestAsync(UPLRequest request)
		{
			if (_requestTcs.Task.Status == TaskStatus.RanToCompletion)
			{
				_requestTcs = new TaskCompletionSource<UPLResponse>();

				var serializedSize = (uint)request.SerializedSize;
				var bytesToSend    = new byte[CodedOutputStream.ComputeRawVarint32Size(serializedSize) + serializedSize];
				var uploadStream   = CodedOutputStream.CreateInstance(bytesToSend);
				uploadStream.WriteRawVarint32(serializedSize);
				request.WriteTo(uploadStream);

				var success = await SendAsync(bytesToSend);
				if (!success)
				{
					// One reconnect and one resend are tried; if the resend also fails, an error
					// response is returned.
					var result = await ReconnectAsync();
					if (result.Success)
					{
						success = await SendAsync(bytesToSend);
					}
					if (!success)
					{
						Logger.Error("Uploader: unable to send request!");
						var errorResponse = CreateErrorResponse();
						_requestTcs.TrySetResult(errorResponse);
						return errorResponse;
					}
				}
			}
			else
			{
				return CreateErrorResponse();
			}

			return await _requestTcs.Task;
		}

		#endregion

		#region Response

		/// <summary>
		/// Reads the varint32 length prefix and parses that many bytes as a response; empty data is
		/// treated as an INTERNAL_ERROR reply. Either way the waiting SendRequestAsync call is
		/// released.
		/// </summary>
		private void OnDataReceivedHandler(byte[] data)
		{
			UPLResponse response = null;
			if (data.Length > 0)
			{
				var uploadStream = CodedInputStream.CreateInstance(data);
				var responseLen  = uploadStream.ReadRawVarint32();
				response = UPLResponse.ParseFrom(uploadStream.ReadRawBytes((int)responseLen));
				Logger.Debug("Uploader: recieved response: auth='{0}', partial='{1}', complete='{2}', error='{3}'",
				             response.HasAuth, response.HasPartial, response.HasComplete, response.HasError);
			}
			else
			{
				response = CreateErrorResponse();
			}
			_requestTcs.SetResult(response);
		}

		/// <summary>
		/// The error carries _currentRequestId so it names the file being uploaded, or 0 when none
		/// is.
		/// </summary>
		private UPLResponse CreateErrorResponse(UPLResponse.Types.Error.Types.Code errorCode = UPLResponse.Types.Error.Types.Code.INTERNAL_ERROR)
		{
			Logger.Debug("Uploader: complete response with error: request='{0}', error='{1}'", _currentRequestId, errorCode.ToString());
			var response = new UPLResponse.Builder
			{
				Error = new UPLResponse.Types.Error.Builder
				{
					Code       = errorCode,
					ResponseId = _currentRequestId
				}.Build()
			}.Build();
			return response;
		}

		/// <summary>
		/// The server's AcceptedBytes replaces the local offset, so the next chunk starts where the
		/// server says rather than where the client last sent.
		/// </summary>
		private async Task ProcessPartialResponse(UPLResponse.Types.Partial response)
		{
			var uploadTask             = _uploadDictionary[_currentRequestId];
			uploadTask.UploadByteCount = response.AcceptedBytes;
			if (uploadTask.UploadByteCount < (ulong)uploadTask.FileContent.LongLength)
			{
				await AddChunkAsync();
			}
			else
			{
				await GetUrlAsync();
			}
		}

		private void ProcessCompleteResponse(UPLResponse.Types.Complete response)
		{
			// A Complete reply is acted on only if it has a MAC, names the current request, and
			// that request is still queued.
			if (response.HasMac &&
				_currentRequestId == response.ResponseId &&
				_uploadDictionary.ContainsKey(response.ResponseId))
			{
				// The reply MAC covers FileId followed by the URL bytes and is checked with the
				// token secret before any result is set.
				var macData = Arrays.ConcatenateAll(_uploadDictionary[_currentRequestId].FileId.ToByteArray(), response.Url.GetBytes());
				var mac     = HmacSha256.Encode128(GetToken().Secret, macData);
				if (Arrays.AreEqual(response.Mac.ToByteArray(), mac))
				{
					var success = _uploadDictionary.TryRemove(_currentRequestId, out UploadTask uploadTask);
					if (success)
					{
						if (uploadTask.FileType == UPLRequest.Types.StartFile.Types.Type.AVATAR)
						{
							var key = string.Empty;
							// Finds the image whose key holds this file's local path as one of its
							// two '|'-separated parts.
							foreach (var item in _imageDictionary.Keys)
							{
								var parts = item.Split('|').ToList();
								if (parts.Contains(uploadTask.FileName))
								{
									key = item;
									break;
								}
							}
							
							if (!string.IsNullOrEmpty(key))
							{
								var image = _imageDictionary[key];
								if (image.LocalUri == uploadTask.FileName)
								{
									image = image.ToBuilder().SetRemoteUrl(response.Url).Build();
								}
								else if (image.ThumbLocalUri == uploadTask.FileName)
								{
									image = image.ToBuilder().SetThumbRemoteUrl(response.Url).Build();
								}

								// Completes the shared source only when both URLs are remote. The
								// first of the two uploads to finish just stores its URL back into
								// the dictionary.
								if (image.RemoteUrl.IsRemoteUri() && image.ThumbRemoteUrl.IsRemoteUri())
								{
									var executionResult = new ExecutionResult<ATImage>
									{
										Result = image
									};
									uploadTask.TaskCompletionSource.SetResult(executionResult);
									_imageDictionary.TryRemove(key, out image);
								}
								else
								{
									_imageDictionary.TryUpdate(key, image, _imageDictionary[key]);
								}
							}
						}
						else
						{
							var executionResult = new ExecutionResult<string>
							{
								Result = response.Url,
							};
							uploadTask.TaskCompletionSource.SetResult(executionResult);
						}
						// Clearing the current id lets ProcessNextFile start the next queued file.
						_currentRequestId = 0;
						ProcessNextFile();
					}
				}
				else
				{
					var errorResponse = CreateErrorResponse(UPLResponse.Types.Error.Types.Code.MAC_MISMATCH);
					ProcessErrorResponse(errorResponse);
				}
			}
		}

		/// <summary>
		/// Recovers by error code, then clears the current id and restarts the queue.
		/// INTERNAL_ERROR disconnects and waits 5 seconds. INVALID_REQUEST also restarts every
		/// queued file from offset 0 under a new FileId. MAC_MISMATCH drops the cached token and
		/// asks for a new one, and BAD_STATE restarts only the current file. Other codes just
		/// restart the queue.
		/// </summary>
		private async void ProcessErrorResponse(UPLResponse response)
		{
			Logger.Debug("Uploader: process error: {0}", response.Error.Code.ToString());
			switch (response.Error.Code)
			{
				case UPLResponse.Types.Error.Types.Code.INTERNAL_ERROR:
					await DisconnectAsync();
					await Task.Delay(5000);
					break;
				case UPLResponse.Types.Error.Types.Code.INVALID_REQUEST:
					await DisconnectAsync();
					foreach (var uploadTask in _uploadDictionary.Values)
					{
						uploadTask.UploadByteCount = 0;
						uploadTask.FileId          = ByteString.CopyFrom(System.Guid.NewGuid().ToByteArray());
					}
					await Task.Delay(5000);
					break;
				case UPLResponse.Types.Error.Types.Code.MAC_MISMATCH:
					await DisconnectAsync();
					// Clearing the cache makes GetToken read the settings again on the next
					// request.
					_token = null;
					await _requestTokenAction();
					break;
				case UPLResponse.Types.Error.Types.Code.BAD_STATE:
					{
						var uploadTask = _uploadDictionary[_currentRequestId];
						uploadTask.UploadByteCount = 0;
						uploadTask.FileId          = ByteString.CopyFrom(System.Guid.NewGuid().ToByteArray());
					}
					break;
			}

			_currentRequestId = 0;
			ProcessNextFile();
		}

		#endregion
	}
}
