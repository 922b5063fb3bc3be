using System.Collections.Generic;
using System.Xml;
using Common;
using ZalneVik.Models;

namespace ZalneVik.BLL.TDAL
{
    /// <summary>
    /// 题目：选择题一类一个文件2891+qNumCode（QChoices/QChoice），
    /// 操作题一题一个文件qNumCode+两位题号+01（QOperation），子节点与属性同名，qFileList逗号分隔。
    /// </summary>
    public class QuestionService
    {
        /// <summary>
        /// 选择题，找不到时为只有类别和题号的空题
        /// </summary>
        public static QChoice GetChoiceByQnoClassXml(string qClass, int qNo)
        {
            QChoice qChoice = new QChoice() { qClass = qClass, qNo = qNo };
            XmlNode node = getChoiceNode(ConfigFile.getChoiceXmlFile(qClass), qNo);
            if (node == null) return qChoice;
            readQuestion(node, qChoice);
            qChoice.choiceA = QuesClassService.sonText(node, "choiceA");
            qChoice.choiceB = QuesClassService.sonText(node, "choiceB");
            qChoice.choiceC = QuesClassService.sonText(node, "choiceC");
            qChoice.choiceD = QuesClassService.sonText(node, "choiceD");
            return qChoice;
        }

        /// <summary>
        /// 操作题（不下载题目用到的文件），没有这个题时为null
        /// </summary>
        public static QOperation GetOprationInfoNoFile(string qClass, int qNo)
        {
            XmlNode node = XMLHelper.GetXmlNodeByXpath(ConfigFile.getOperaXmlFile(qClass, qNo), "QOperation");
            if (node == null) return null;
            QOperation qOperation = new QOperation() { qClass = qClass, qNo = qNo };
            readQuestion(node, qOperation);
            qOperation.qNo = qNo;
            qOperation.oMainFileName = QuesClassService.sonText(node, "oMainFileName");
            qOperation.qBack1 = QuesClassService.sonText(node, "qBack1");
            qOperation.qBack2 = QuesClassService.sonText(node, "qBack2");
            return qOperation;
        }

        /// <summary>
        /// 一类的全部题目；teaOrall为"tea"时只取教师题号序列中的题
        /// </summary>
        public static List<Question> GetQuestionLightList(string qClass, string teaOrall)
        {
            List<Question> qList = new List<Question>();
            QuesClass qc = QuesClassService.GetQuesClassInfoByClass(qClass);
            if (qc == null) return qList;
            List<int> noList = qc.qNoDataList;
            if (teaOrall == "tea") noList = qc.qNoTeacherList;
            foreach (int qNo in noList)
            {
                Question q;
                if (QuesClassService.IsChoiceQues(qClass))
                    q = GetChoiceByQnoClassXml(qClass, qNo);
                else
                    q = GetOprationInfoNoFile(qClass, qNo);
                if (q != null) qList.Add(q);
            }
            return qList;
        }

        private static XmlNode getChoiceNode(string xmlFile, int qNo)
        {
            XmlNodeList nodeList = XMLHelper.GetXmlNodeListByXpath(xmlFile, "QChoices/QChoice");
            if (nodeList == null) return null;
            foreach (XmlNode node in nodeList)
            {
                if (StringOper.ObjectToInt(QuesClassService.sonText(node, "qNo").Trim()) == qNo) return node;
            }
            return null;
        }

        private static void readQuestion(XmlNode node, Question q)
        {
            q.qId = QuesClassService.sonText(node, "qId");
            q.qTitle = QuesClassService.sonText(node, "qTitle");
            q.qCaption = QuesClassService.sonText(node, "qCaption");
            q.qStAnswer = QuesClassService.sonText(node, "qStAnswer");
            q.qAnalysis = QuesClassService.sonText(node, "qAnalysis");
            q.qInit = QuesClassService.sonText(node, "qInit");
            q.qDescription = QuesClassService.sonText(node, "qDescription");
            q.qFileList = new List<string>();
            foreach (string fCode in StringOper.StrToList(QuesClassService.sonText(node, "qFileList"), 0, ','))
            {
                if (fCode.Trim() != "") q.qFileList.Add(fCode.Trim());
            }
        }
    }
}
