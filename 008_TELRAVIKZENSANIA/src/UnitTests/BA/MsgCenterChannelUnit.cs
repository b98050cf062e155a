/*
 * Exercises save, load, update and delete for MsgCenterChannel records through the shared
 * MsgCenterChannelManager field. CreateNewMsgCenterChannel assigns the Id itself before the object
 * is saved, which sets it apart from the other factories in this document. Update and Delete take
 * the first existing row from GetFirstMsgCenterChannel, which fails the test on an empty table.
 * Every test converts any caught exception into an NUnit failure with the exception's full text.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
	[TestFixture]
	public class MsgCenterChannelTests : UNuitTestBase
	{
		protected MsgCenterChannelManager manager;

		public MsgCenterChannelTests() : base()
		{
			manager = new MsgCenterChannelManager();
		}

		protected MsgCenterChannel CreateNewMsgCenterChannel() 
		{
			MsgCenterChannel msgCenterChannelToCreate = new MsgCenterChannel();
			// The Id is fixed at 86 on every call, so each created object starts with the same Id.
			msgCenterChannelToCreate.Id = 86;
			msgCenterChannelToCreate.MsgCenterChannelType = 0;
			msgCenterChannelToCreate.MsgCenterChannelName = "Test Te";
			msgCenterChannelToCreate.Version = null;
			return msgCenterChannelToCreate;
		}

	

		protected MsgCenterChannel GetFirstMsgCenterChannel()
		{
			IList<MsgCenterChannel> allMsgCenterChannel = manager.GetAll(1);
			if (allMsgCenterChannel.Count == 0) Assert.Fail("All tables must have at least one row for unit tests to succeed.");
			return allMsgCenterChannel[0];
		}

		[Test] public void Create()
		{
			try
			{
				MsgCenterChannel msgCenterChannelToCreate = CreateNewMsgCenterChannel();

				object subjectCreated = manager.Save(msgCenterChannelToCreate);

				Assert.IsNotNull(subjectCreated);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

		[Test] public void Read()
		{
			try
			{
				MsgCenterChannel msgCenterChannelToRead = CreateNewMsgCenterChannel();
				manager.Save(msgCenterChannelToRead);
				// GetById is passed whatever Id the object holds once Save returns.
				MsgCenterChannel retrievedMsgCenterChannel = manager.GetById(msgCenterChannelToRead.Id);

				Assert.AreEqual(msgCenterChannelToRead, retrievedMsgCenterChannel);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

		[Test] public void Update()
		{
			try
			{
				MsgCenterChannel msgCenterChannelToUpdate = GetFirstMsgCenterChannel();
				// Renames the first row and reloads it, and the check compares the stored name
				// with the in-memory one.
				msgCenterChannelToUpdate.MsgCenterChannelName = "Test Test Test Test T";
				manager.Update(msgCenterChannelToUpdate);
				MsgCenterChannel updatedMsgCenterChannel = manager.GetById(msgCenterChannelToUpdate.Id);

				Assert.AreEqual(msgCenterChannelToUpdate.MsgCenterChannelName, updatedMsgCenterChannel.MsgCenterChannelName);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

		[Test] public void Delete()
		{
			try
			{
				MsgCenterChannel msgCenterChannelToDelete = GetFirstMsgCenterChannel();

				manager.Delete(msgCenterChannelToDelete);
				// After Delete the row is expected to be gone, so GetById must return null.
				msgCenterChannelToDelete = manager.GetById(msgCenterChannelToDelete.Id);

				Assert.IsNull(msgCenterChannelToDelete);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}


	}
}
