/*
 * Reads and writes the channels table: it lists all channels, fetches one by channelid or the one
 * flagged as standard, deletes, and saves by insert or update. Each instance opens its own
 * connection from the passed database's connection string and closes it in the finalizer. After
 * storing a channel with Standard 1, save resets the flag on all other rows so that only one stays
 * flagged. delete refuses the two built-in channels.
 */
using System.Collections.Generic;


namespace myAccomodation
{          
    public class ChannelsBean
    {
        private database                m_db;       
        /// <summary>
        /// Instance field that is inserted into the query text of every method.
        /// </summary>
        private string                  TABLENAME               = "channels";

        public ChannelsBean(database db)
        {   
            m_db = new database(db.getConnectionString());

        }
        
        ~ChannelsBean()
        {
            if (m_db != null)
                m_db.Close();        
        }

        /// <summary>
        /// Returns all channels ordered by channelid, or an empty list when there are none. The
        /// casts expect int and string columns.
        /// </summary>
        public List<ChannelsStruct> getChannels()
        {
            List<ChannelsStruct>      agtypes = null;
            ChannelsStruct                 agtype;

            agtypes = new List<ChannelsStruct>();
     
            FormDataHandler fHandler = new FormDataHandler(
                m_db.dtrSelectSQL(string.Format("select * from {0} order by channelid",
                    TABLENAME, Constants.STATUS_GUELTIG)));
            if (fHandler.check())
            {
                do
                {
                    agtype = new ChannelsStruct();
                    agtype.ChannelId        = (int)fHandler.get("channelid");
                    agtype.Bezeichnung      = (string)fHandler.get("bezeichnung");
                    agtype.Standard         = (int)fHandler.get("standard");
                    agtypes.Add(agtype);
                }
                while (fHandler.next());
            }



            return agtypes;
        }

        /// <summary>
        /// Returns null when no channel has this id; save uses this to choose between update and
        /// insert.
        /// </summary>
        public ChannelsStruct get(int  channelid)
        {
            ChannelsStruct                 agtype = null;

            FormDataHandler fHandler;
            fHandler = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where channelid = " + channelid));

            if (fHandler.check())
            {
                agtype = new ChannelsStruct();
                agtype.ChannelId        = (int)fHandler.get("channelid");
                agtype.Bezeichnung      = (string)fHandler.get("bezeichnung");
                agtype.Standard         = (int)fHandler.get("standard");
            }

            return agtype;

        }

        /// <summary>
        /// Returns the first row with standard = 1, or null when none is flagged.
        /// </summary>
        public ChannelsStruct  getStd()
        {
            ChannelsStruct                 agtype = null;

            FormDataHandler fHandler;
            fHandler = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where standard = 1"));

            if (fHandler.check())
            {
                agtype = new ChannelsStruct();
                agtype.ChannelId        = (int)fHandler.get("channelid");
                agtype.Bezeichnung      = (string)fHandler.get("bezeichnung");
                agtype.Standard         = (int)fHandler.get("standard");
            }

            return agtype;

        }

        /// <summary>
        /// CHANNEL_STANDARDBUCHUNG and CHANNEL_ONLINEBUCHUNG are never deleted; for them the method
        /// returns false without touching the database.
        /// </summary>
        public bool delete(int  channelid)
        {
            bool                b;

            b = false;

            if (channelid != Constants.CHANNEL_STANDARDBUCHUNG && channelid != Constants.CHANNEL_ONLINEBUCHUNG)
            {
                b = m_db.execute(string.Format("delete from " + TABLENAME + " where channelid = {0}", channelid));
            }
            
            return b;
        }

        /// <summary>
        /// ChannelId is the key and comes from the caller rather than being generated: an existing
        /// id is updated, and a new one is inserted with that id.
        /// </summary>
        public bool save(ChannelsStruct newdata)
        {
            bool                            bRet;
            dbfield[]                       dbfields        = null;

            if (get(newdata.ChannelId) != null)
            {
                keytype[] updatekeys = Util.getKeyField("channelid", newdata.ChannelId);

                dbfields = Util.getDbFields(3, new string[] { "channelid", 
                                                              "bezeichnung",
                                                              "standard"                                                            }, null);
                
                dbfields[0].setValue(newdata.ChannelId);
                dbfields[1].setValue(newdata.Bezeichnung);
                dbfields[2].setValue(newdata.Standard);
                bRet = m_db.update(TABLENAME, dbfields, updatekeys);
                
            }
            else
            {
                dbfields = Util.getDbFields(3, new string[] { "channelid", 
                                                              "bezeichnung",
                                                              "standard"                                                            }, null);

               dbfields[0].setValue( newdata.ChannelId);
               dbfields[1].setValue(newdata.Bezeichnung);
               dbfields[2].setValue(newdata.Standard);
               bRet = m_db.save(TABLENAME, dbfields);
            }

            // Runs regardless of bRet, and its own result is not returned. Example: saving channel
            // 3 with Standard 1 resets every other channel, so getStd then finds channel 3.
            if ( newdata.Standard == 1)
            {
                // alle anderen müssen auf 0 gesetzt werden...
                string sql = string.Format("update {0} set standard=0 where channelid <> {1}", TABLENAME, newdata.ChannelId);
                m_db.execute(sql);
            }

            return bRet;
        }

        



        /// <summary>
        /// Returns the error text of this bean's own connection.
        /// </summary>
        public string getLastError()
        {
            return m_db.getLastError();
        }
        

    }
}
