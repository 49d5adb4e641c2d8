namespace com.calroRix.VkUnityPlugin {

	/// <summary>
	/// Объект, содержащий информацию о Капче, получаемый вместе с ошибкой "API requires captcha" (код 14)
	/// </summary>
	public struct VKCaptcha {
		/// <summary>
		/// id изображения с капчей
		/// </summary>
		public string id;
		/// <summary>
		/// Ссылка на файл с изображением
		/// </summary>
		public string url;
		/// <summary>
		/// Ответ пользователя на капчу
		/// </summary>
		public string key;
	}
}
