/*
 * Plain data holder for one knowledge record: an integer Id and the strings Name, Content, Type
 * and Remark. Each property reads and writes its backing field directly, with no checks or
 * conversion. Strings may therefore be null, and Id is 0 until it is set.
 */
using System;

namespace Medical.Control.DictionarySelector
{
    /// <summary>
    /// All five values are independent; setting one never changes another.
    /// </summary>
    public class KnowledgeEntity
    {
        /// <summary>
        /// ID
        /// </summary>
        private int id;
        
        /// <summary>
        /// NAME
        /// </summary>
        private string name;
        
        /// <summary>
        /// CONTENT
        /// </summary>
        private string content;

        /// <summary>
        /// TYPE
        /// </summary>
        private string type;

        /// <summary>
        /// REMARK
        /// </summary>
        private string remark;

        public int Id
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        public string Content
        {
            get
            {
                return this.content;
            }
            set
            {
                this.content = value;
            }
        }
        public string Type
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
            }
        }
        public string Remark
        {
            get
            {
                return this.remark;

            }
            set
            {
                this.remark = value;
            }
        }
    }
}
