namespace LADataEditor.Device
{
    /// <summary>
    /// 接続状態を表した列挙型
    /// </summary>
    public enum ConnectionStatus
    {
        /// <summary>ファームウェアにもフェールセーフモードにも接続していない</summary>
        None,

        /// <summary>製品のファームウェアに接続している</summary>
        Firmware,

        /// <summary>フェールセーフモードに接続している</summary>
        BSL
    }
}
