/*
 * Holds a group id, a membership flag and a group page link that the constructor builds from the
 * id.
 */
namespace Project.Script.MainMap.Vk
{
	public class GroupStatus
	{

		public bool IsMember
		{
			get;
			set;
		}
		public string LinkToGroup
		{
			get;
			set;

		}
		public int Id 
		{
			get;
			set;
		}

		public GroupStatus(int id)
		{
			Id = id;
			LinkToGroup = "https://vk.com/club" + id;
		}

	}
}
