namespace PwsUpServ.My {
	internal static class MyProject {
		internal static class Forms {
			private static frm公用對話方塊 m_frm公用對話方塊;

			// The default instance of the form, made anew once the last one is disposed.
			public static frm公用對話方塊 frm公用對話方塊 {
				get {
					if (m_frm公用對話方塊 == null || m_frm公用對話方塊.IsDisposed) {
						m_frm公用對話方塊 = new frm公用對話方塊();
					}
					return m_frm公用對話方塊;
				}
			}
		}
	}
}
