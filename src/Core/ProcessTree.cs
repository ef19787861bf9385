/*
 * Verifies that the executing assembly has the expected public key token and a valid strong name
 * signature, and throws an Exception when the check fails. QuoteRegistry is the entry point:
 * depending on the runtime's major version and a Mono check, it sends a Base64 token either to
 * DeploymentProvider.GenerateCondition or to ProcessTree's own GenerateCondition.
 * DeploymentProvider first compares the decoded token byte by byte with the assembly's token, then
 * verifies the assembly file through the native CLR hosting API. That native route walks three COM
 * objects in a fixed order: a meta host from CLRCreateInstance, a runtime info object for the
 * running version, and a strong-name interface obtained from it. A finally block releases
 * whichever of these were acquired.
 */
using System;
using System.Text;

namespace DirectoryMonitor
{
	/// <summary>
	/// Provides a managed wrapper around the native strong name validation functions
	/// </summary>
	sealed partial class ProcessTree
	{
		#region P/Invoke

		/// <summary>
		/// Binds to the mscoree export StrongNameSignatureVerificationEx, which takes the file
		/// path, a force-verification flag and a flag that receives whether verification took
		/// place. Both flags are marshalled as one-byte U1 values because the native BOOLEAN is a
		/// single byte, not a four-byte BOOL.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("mscoree.dll", EntryPoint = "StrongNameSignatureVerificationEx", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal static extern bool GenerateCondition(
						[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
		string timerInitialized,
						[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
		bool optionsSet,
						[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
		ref bool cancelPosition);

		#endregion
		#region D.1. Managed code and assemblies

		public ProcessTree()
		{
		}

		/// <summary>
		/// Checks for the Mono runtime
		/// </summary>
		private static bool IsMonoRuntime()
		{
			// Type.GetType returns null when the type can't be found, so the first operand becomes
			// 1 or 0 depending on whether the lookup equals SymbolFactory.timerInitialized. That
			// flag is then compared with the DriveManager value to produce the result.
			return (System.Type.GetType("Mono.Runtime") == SymbolFactory.timerInitialized ? 1 : 0) == DriveManager.GenerateCondition(7664);
		}

		/// <summary>
		/// Validates the executing assembly against its expected public key token and strong name signature
		/// </summary>
		internal static void QuoteRegistry()
		{
			// The token stays Base64 here and is decoded by the callee, where its decoded length
			// sets how many bytes are compared.
			string publicKeyToken = "aWlImAWx5vA=";
			// The COM route is taken only when this version test passes and IsMonoRuntime returns
			// false. It returns immediately, so the call at the end is skipped.
			if (System.Environment.Version.Major >= DriveManager.GenerateCondition(7668))
			{
				if (!IsMonoRuntime())
				{
					ProcessTree.DeploymentProvider.GenerateCondition(publicKeyToken);
					return;
				}
			}
			// Reached when the major version is below the DriveManager threshold or IsMonoRuntime
			// returns true.
			GenerateCondition(publicKeyToken);
		}

		#endregion

		private sealed class DeploymentProvider
		{
			#region Coreclr interface definition

			#region D.3. ICLRMetaHost

			/// <summary>
			/// ProcessResolver mirrors the meta host interface. COM calls dispatch by vtable slot,
			/// so the declaration order must match the native layout. Only the first method is
			/// called, and the rest keep later slots aligned. PreserveSig makes each method return
			/// its HRESULT instead of throwing.
			/// </summary>
			[System.Runtime.InteropServices.ComImport]
			[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
			[System.Runtime.InteropServices.Guid("D332DB9E-B9B3-4125-8207-A14884F53216")]
			interface ProcessResolver
			{
				[System.Runtime.InteropServices.PreserveSig()]
				int GenerateCondition(
					[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
				string timerInitialized, ref System.Guid optionsSet, out System.IntPtr cancelPosition);

				[System.Runtime.InteropServices.PreserveSig()]
				int DetachAddin([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string timerInitialized, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr), System.Runtime.InteropServices.Out] System.Text.StringBuilder  optionsSet, ref uint cancelPosition);
				[System.Runtime.InteropServices.PreserveSig()]
				int EnableStream();
				[System.Runtime.InteropServices.PreserveSig()]
				int CleanView();
				[System.Runtime.InteropServices.PreserveSig()]
				int IncreaseToolbar();
				[System.Runtime.InteropServices.PreserveSig()]
				int FreeCondition();
				[System.Runtime.InteropServices.PreserveSig()]
				int ReplacePlugin();
			}

			#endregion

			#region D.4. ICLRRuntimeInfo

			/// <summary>
			/// ActionStream mirrors the runtime info interface. The six leading placeholders hold
			/// their slots so that ReplacePlugin lands on the native slot that hands out other
			/// runtime interfaces.
			/// </summary>
			[System.Runtime.InteropServices.ComImport]
			[System.Runtime.InteropServices.Guid("BD39D1D2-BA2F-486a-89B0-B4B0CB466891")]
			[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
			interface ActionStream
			{
				[System.Runtime.InteropServices.PreserveSig]
				new int GenerateCondition();
				[System.Runtime.InteropServices.PreserveSig]
				new int DetachAddin();
				[System.Runtime.InteropServices.PreserveSig]
				new int EnableStream();
				[System.Runtime.InteropServices.PreserveSig]
				new int CleanView();
				[System.Runtime.InteropServices.PreserveSig]
				new int IncreaseToolbar();
				[System.Runtime.InteropServices.PreserveSig]
				new int FreeCondition();										

				/// <summary>
				/// The arguments are a class id, an interface id and a pointer that receives the
				/// requested interface. IsStrongNameValid passes the strong-name identifiers here.
				/// </summary>
				[System.Runtime.InteropServices.PreserveSig()]
				int ReplacePlugin(ref System.Guid timerInitialized, ref System.Guid optionsSet, ref System.IntPtr cancelPosition);
				[System.Runtime.InteropServices.PreserveSig()]
				int CopyBookmark();
				[System.Runtime.InteropServices.PreserveSig()]
				int RemoveMemory();
				[System.Runtime.InteropServices.PreserveSig()]
				int CheckPartition();
				[System.Runtime.InteropServices.PreserveSig()]
				int SelectWindow();
				[System.Runtime.InteropServices.PreserveSig()]
				int ToggleReference();
			}

			#endregion

			#region D.5. ICLRStrongName

			/// <summary>
			/// PluginResolver mirrors the strong-name interface. JoinPackage is the only method
			/// called, and every method declared before it exists to put it on the correct vtable
			/// slot.
			/// </summary>
			[System.Runtime.InteropServices.ComImport]
			[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
			[System.Runtime.InteropServices.Guid("9FD93CCF-3280-4391-B3A9-96E1CDE77C8D")]
			interface PluginResolver
			{
				[System.Runtime.InteropServices.PreserveSig()]
				new int GenerateCondition();
				[System.Runtime.InteropServices.PreserveSig()]
				new int DetachAddin();
				[System.Runtime.InteropServices.PreserveSig()]
				new int EnableStream();
				[System.Runtime.InteropServices.PreserveSig()]
				new int CleanView();
				[System.Runtime.InteropServices.PreserveSig()]
				new int IncreaseToolbar();
				[System.Runtime.InteropServices.PreserveSig()]
				new int FreeCondition();
				[System.Runtime.InteropServices.PreserveSig()]
				new int ReplacePlugin();
				[System.Runtime.InteropServices.PreserveSig()]
				new int CopyBookmark();
				[System.Runtime.InteropServices.PreserveSig()]
				new int RemoveMemory();
				[System.Runtime.InteropServices.PreserveSig()]
				new int CheckPartition();
				[System.Runtime.InteropServices.PreserveSig()]
				new int SelectWindow();
				[System.Runtime.InteropServices.PreserveSig()]
				new int ToggleReference();

				[System.Runtime.InteropServices.PreserveSig()]
				int ReduceDomain();
				[System.Runtime.InteropServices.PreserveSig()]
				int InsertTemplate();
				[System.Runtime.InteropServices.PreserveSig()]
				int CloneImage();
				[System.Runtime.InteropServices.PreserveSig()]
				int QuoteProject();
				[System.Runtime.InteropServices.PreserveSig()]
				int ProcessMemory();
				[System.Runtime.InteropServices.PreserveSig()]
				int AttachBitmap();

				[System.Runtime.InteropServices.PreserveSig()]
				int UnregisterCommand();
				[System.Runtime.InteropServices.PreserveSig()]
				int HideConfig();
				/// <summary>
				/// The arguments are the file path, a one-byte force flag and a one-byte flag
				/// written back by the native call. Byte is used to match the native single-byte
				/// BOOLEAN.
				/// </summary>
				[System.Runtime.InteropServices.PreserveSig()]
				int JoinPackage([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string timerInitialized, byte optionsSet, ref byte cancelPosition);
				[System.Runtime.InteropServices.PreserveSig()]
				int ProcessActivity();
				[System.Runtime.InteropServices.PreserveSig()]
				int ConnectGroup();
				[System.Runtime.InteropServices.PreserveSig()]
				int DisconnectPage();
				[System.Runtime.InteropServices.PreserveSig()]
				int QuoteRegistry();
			}

			#endregion

			#endregion

			/// <summary>
			/// Returns an HRESULT and writes the requested interface pointer through the last
			/// argument. IsStrongNameValid treats only 0 as success.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("mscoree.dll")]
			static extern int CLRCreateInstance(
				ref System.Guid timerInitialized, ref System.Guid optionsSet, ref System.IntPtr cancelPosition);


			/// <summary>
			/// Each identifier is built at type initialization from eleven DriveManager values,
			/// cast to Guid's uint, ushort, ushort and eight-byte layout. Each cast keeps only the
			/// low bits of its value. The fields can't be readonly because they are passed by ref
			/// to the native calls.
			/// </summary>
			static System.Guid StrongNameClassId =
				new System.Guid(
				(uint)DriveManager.GenerateCondition(7784),
				(ushort)DriveManager.GenerateCondition(7788),
				(ushort)DriveManager.GenerateCondition(7792),
			  (byte)DriveManager.GenerateCondition(7796),(byte)DriveManager.GenerateCondition(7800),
			  (byte)DriveManager.GenerateCondition(7804),(byte)DriveManager.GenerateCondition(7808),(byte)DriveManager.GenerateCondition(7812),(byte)DriveManager.GenerateCondition(7816),(byte)DriveManager.GenerateCondition(7820),(byte)DriveManager.GenerateCondition(7824));
			static System.Guid StrongNameInterfaceId =
			  new System.Guid(
				(uint)DriveManager.GenerateCondition(7828),
				(ushort)DriveManager.GenerateCondition(7832),
				(ushort)DriveManager.GenerateCondition(7836),
			  (byte)DriveManager.GenerateCondition(7840),(byte)DriveManager.GenerateCondition(7844),
			  (byte)DriveManager.GenerateCondition(7848),(byte)DriveManager.GenerateCondition(7852),(byte)DriveManager.GenerateCondition(7856),(byte)DriveManager.GenerateCondition(7860),(byte)DriveManager.GenerateCondition(7864),(byte)DriveManager.GenerateCondition(7868));
			static System.Guid MetaHostClassId =
			  new System.Guid(
				(uint)DriveManager.GenerateCondition(7872),
				(ushort)DriveManager.GenerateCondition(7876),
				(ushort)DriveManager.GenerateCondition(7880),
			  (byte)DriveManager.GenerateCondition(7884),(byte)DriveManager.GenerateCondition(7888),
			  (byte)DriveManager.GenerateCondition(7892),(byte)DriveManager.GenerateCondition(7896),(byte)DriveManager.GenerateCondition(7900),(byte)DriveManager.GenerateCondition(7904),(byte)DriveManager.GenerateCondition(7908),(byte)DriveManager.GenerateCondition(7912));
			static System.Guid MetaHostInterfaceId =
			  new System.Guid(
				(uint)DriveManager.GenerateCondition(7916),
				(ushort)DriveManager.GenerateCondition(7920),
				(ushort)DriveManager.GenerateCondition(7924),
			  (byte)DriveManager.GenerateCondition(7928),(byte)DriveManager.GenerateCondition(7932),
			  (byte)DriveManager.GenerateCondition(7936),(byte)DriveManager.GenerateCondition(7940),(byte)DriveManager.GenerateCondition(7944),(byte)DriveManager.GenerateCondition(7948),(byte)DriveManager.GenerateCondition(7952),(byte)DriveManager.GenerateCondition(7956));
			static System.Guid RuntimeInfoInterfaceId =
			  new System.Guid(
				(uint)DriveManager.GenerateCondition(7960),
				(ushort)DriveManager.GenerateCondition(7964),
				(ushort)DriveManager.GenerateCondition(7968),
			  (byte)DriveManager.GenerateCondition(7972),(byte)DriveManager.GenerateCondition(7976),
			  (byte)DriveManager.GenerateCondition(7980),(byte)DriveManager.GenerateCondition(7984),(byte)DriveManager.GenerateCondition(7988),(byte)DriveManager.GenerateCondition(7992),(byte)DriveManager.GenerateCondition(7996),(byte)DriveManager.GenerateCondition(8000));

			public DeploymentProvider()
			{
			}

			#region D.8. Parameter transfer top level function (API)

			/// <summary>
			/// Verifies that the executing assembly carries the expected public key token and a valid
			/// strong name signature (ie, that it is not tampered)
			/// </summary>
			/// <param name="timerInitialized">Base64 encoded expected public key token</param>
			/// <exception cref="Exception">
			/// Thrown if the assembly has an invalid strong name or is tampered
			/// </exception>
			internal static void GenerateCondition(string timerInitialized)
			{
				// This initial value decides the outcome whenever the try block throws before
				// either assignment below runs.
				bool isValid = DriveManager.GenerateCondition(7732) != 0;
				// The catch replaces this with the actual exception, whose message is then
				// appended to the final error text.
				System.Exception verificationException = ServerLayout.timerInitialized;
				try
				{
					if (timerInitialized != null)
					{
						// The token comparison runs only for a non-null token longer than this
						// threshold; otherwise only the signature check runs.
						if (timerInitialized.Length > DriveManager.GenerateCondition(7736))
						{
							// Invalid Base64 makes FromBase64String throw a FormatException, which
							// the catch records as the failure detail. For scale, an 8-byte token
							// encodes to 12 Base64 characters.
							byte[] keyToken = System.Convert.FromBase64String(timerInitialized);
							if (keyToken != null)
							{
								byte[] expectedToken =
									System.Reflection.Assembly.GetExecutingAssembly().GetName().GetPublicKeyToken();
								// The upper bound comes from ToolbarEditor.GenerateCondition
								// applied to the decoded token. If expectedToken is shorter than
								// that bound, for example empty for an unsigned assembly, indexing
								// throws IndexOutOfRangeException, and the catch records it.
								for (int i = DriveManager.GenerateCondition(7740); i < (int)ToolbarEditor.GenerateCondition(keyToken); i += DriveManager.GenerateCondition(7744))
								{
									if (keyToken[i] != expectedToken[i])
									{
										// The catch below records this exception. Whether it is
										// rethrown depends on isValid, which at this point still
										// holds its initial value.
										throw new System.Exception("Public Key mistmatch");
									}
								}
							}
						}
					}

					// Extra validation to make sure that the assembly hasn't been tampered with
					string path = System.Reflection.Assembly.GetExecutingAssembly().Location;
					// Location is empty for an assembly loaded from a byte array, and then no file
					// exists to verify. In that case isValid comes from a DriveManager value and
					// the native check is skipped.
					if (path == null ||
						path.Length == 0)
					{
						isValid = DriveManager.GenerateCondition(7748) != 0;
					}
					else
					{
						isValid = IsStrongNameValid(path);
						if (!isValid)
						{
							// The catch records this exception, and because isValid is now false,
							// the block below throws with this text attached.
							throw new System.Exception("Verification via API failed.");
						}
					}
				}
				catch (System.Exception ex)
				{
					verificationException = ex;
				}

				if (!isValid)
				{
					// The assembly's simple name is combined into the fixed failure text.
					string errorMessage =
						ServerConverter.GenerateCondition("Strong name validation for the assembly '", System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, "'  failed. Assembly not strong-named or is tampered. ");
					if (verificationException != null)
					{
						errorMessage = StoreDesigner.GenerateCondition(errorMessage, verificationException.Message);
					}
					throw new System.Exception(errorMessage);
				}
			}

			#endregion
			#region D.11. Internal function

			/// <summary>
			/// Verify the strong name of the assembly using the native strong name API.
			/// </summary>
			/// <param name="timerInitialized">Assembly to verify</param>
			/// <returns>true if the assembly is strongly named, false otherwise.</returns>
			private static bool IsStrongNameValid(string timerInitialized)
			{
				// All three references are declared outside the try so the finally can release
				// whichever ones were obtained, including on the early return.
				ProcessTree.DeploymentProvider.ProcessResolver metaHostPolicy = null;
				ProcessTree.DeploymentProvider.ActionStream clrControl = null;
				ProcessTree.DeploymentProvider.PluginResolver pluginResolver = null;
				try
				{
					System.IntPtr metaHostPolicyAsPtr = System.IntPtr.Zero;
					// Only S_OK (0) counts as success; any other HRESULT, even a success code such
					// as S_FALSE, falls through to the final return.
					int hr = CLRCreateInstance(ref ProcessTree.DeploymentProvider.MetaHostClassId,
											   ref ProcessTree.DeploymentProvider.MetaHostInterfaceId, ref metaHostPolicyAsPtr);
					if (hr == 0)
					{
						// The pointer is tested against IntPtr.Zero through
						// ActionInfo.GenerateCondition before it is wrapped.
						if (ActionInfo.GenerateCondition(metaHostPolicyAsPtr, System.IntPtr.Zero))
						{
							metaHostPolicy =
								System.Runtime.InteropServices.Marshal.GetObjectForIUnknown(metaHostPolicyAsPtr)
								as ProcessTree.DeploymentProvider.ProcessResolver;
							// The runtime-callable wrapper takes its own COM reference, so
							// releasing the raw pointer drops the reference from
							// CLRCreateInstance. ReleaseComObject in the finally then drops the
							// last one.
							int refCount = System.Runtime.InteropServices.Marshal.Release(metaHostPolicyAsPtr);
							string version = System.Environment.Version.ToString();
							// Substring's second argument is a length, so it equals the end index
							// only when the start is 0. If the DriveManager character is absent,
							// LastIndexOf returns -1 and Substring throws. That exception escapes
							// this method and is recorded by the caller's catch.
							version = StoreDesigner.GenerateCondition("v", version.Substring(DriveManager.GenerateCondition(7752), version.LastIndexOf((char)DriveManager.GenerateCondition(7756))));
							metaHostPolicyAsPtr = System.IntPtr.Zero;
							hr = metaHostPolicy.GenerateCondition(version, ref ProcessTree.DeploymentProvider.RuntimeInfoInterfaceId, out metaHostPolicyAsPtr);
							if (hr == 0 && ActionInfo.GenerateCondition(metaHostPolicyAsPtr, System.IntPtr.Zero))
							{
								clrControl =
								System.Runtime.InteropServices.Marshal.GetObjectForIUnknown(metaHostPolicyAsPtr)
								as ProcessTree.DeploymentProvider.ActionStream;
								int controlRefCount = System.Runtime.InteropServices.Marshal.Release(metaHostPolicyAsPtr);

								metaHostPolicyAsPtr = System.IntPtr.Zero;
								// Requests the strong-name interface from the runtime info object,
								// again releasing the raw pointer once it is wrapped.
								hr = clrControl.ReplacePlugin(ref ProcessTree.DeploymentProvider.StrongNameClassId,
									ref ProcessTree.DeploymentProvider.StrongNameInterfaceId, ref metaHostPolicyAsPtr);
								if (hr == 0)
								{
									if (ActionInfo.GenerateCondition(metaHostPolicyAsPtr, System.IntPtr.Zero))
									{
										pluginResolver = System.Runtime.InteropServices.Marshal.GetObjectForIUnknown(metaHostPolicyAsPtr)
											as ProcessTree.DeploymentProvider.PluginResolver;
										int resolverRefCount = System.Runtime.InteropServices.Marshal.Release(metaHostPolicyAsPtr);
										// rc is a ref argument that the native call overwrites
										// with its result flag.
										byte rc = (byte)DriveManager.GenerateCondition(7760);
										hr = pluginResolver.JoinPackage(timerInitialized,
											(byte)DriveManager.GenerateCondition(7764), ref rc);
										// A failed HRESULT returns a fixed DriveManager value.
										// Otherwise the result is whether rc's match with one
										// value agrees with another.
										return hr != 0
											? DriveManager.GenerateCondition(7776) != 0
											: (rc == DriveManager.GenerateCondition(7768) ? 1 : 0) == DriveManager.GenerateCondition(7772);
									}
								}
							}
						}
					}
				}
				finally
				{
					// Wrappers are released in reverse order of acquisition, and this also runs
					// after the return in the try block.
					if (pluginResolver != null)
					{
						System.Runtime.InteropServices.Marshal.ReleaseComObject(pluginResolver);
						pluginResolver = null;
					}
					if (clrControl != null)
					{
						System.Runtime.InteropServices.Marshal.ReleaseComObject(clrControl);
						clrControl = null;
					}
					if (metaHostPolicy != null)
					{
						int refCount = System.Runtime.InteropServices.Marshal.ReleaseComObject(metaHostPolicy);
						metaHostPolicy = null;
					}
				}
				// Reached when any HRESULT or pointer check along the chain fails; the result is a
				// DriveManager value.
				return DriveManager.GenerateCondition(7780) != 0;
			}

			#endregion
		}
	}
}
