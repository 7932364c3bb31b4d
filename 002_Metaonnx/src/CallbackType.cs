/*
 * Declares the callback kinds as a protobuf enum; zero is the unspecified default, so a field of
 * this type left unset reads back as CbUnspecified and is not written.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metaonnx {

  #region Enums
  public enum CallbackType {
    [pbr::OriginalName("CB_UNSPECIFIED")] CbUnspecified = 0,
    [pbr::OriginalName("CB_ERROR")] CbError = 1,
    [pbr::OriginalName("CB_AUDIO")] CbAudio = 2,
    [pbr::OriginalName("CB_TRIGGERSAMPLE")] CbTriggersample = 3,
  }

  #endregion

}

#endregion Designer generated code
